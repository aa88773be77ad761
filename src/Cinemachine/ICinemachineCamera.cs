using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// Interface for a Cinemachine Virtual Camera.
    /// A Cinemachine Virtual Camera produces CameraStates that a Cinemachine Brain uses to drive a Unity Camera.
    /// It comes in the form of an interface because Cinemachine Virtual Cameras 
    /// can come in several custom formats, tailored to drive different kinds of real Unity Cameras.
    /// This interface allows Brains to work with Cinemachine Virtual Cameras generically.
    /// </summary>
    public interface ICinemachineCamera
    {
        /// <summary>Gets the name of this object</summary>
        string Name { get; }

        /// <summary>
        /// Controls how powerful the camera is relative to others.
        /// The most powerful unmuted camera gets the position and rotation data for the CinemachineBrain.
        /// If cameras share the same priority value, then the one that is currently
        /// the child of the CameraManager has the edge
        /// </summary>
        int Priority { get; set; }

        /// <summary>
        /// Object that this camera wants to look at (the Aim target).
        /// If this is null, and there is no secondary RotationComposer component,
        /// then rotation will be copied from the Follow target.
        /// This may be overridden by a "LookAt Targeting" extension, which could
        /// assign LookAt from a variety of sources.
        /// </summary>
        Transform LookAt { get; set; }

        /// <summary>
        /// Object that this camera wants to move with (the Body target).
        /// If this is null, then position will be copied from the LookAt target.
        /// if both are null, then the camera's position is the default position from
        /// the state stack, and the rotation is the same as the last-used rotation.
        /// This may be overridden by a "Follow Targeting" extension, which could
        /// assign Follow from a variety of sources.
        /// </summary>
        Transform Follow { get; set; }

        /// <summary>
        /// Returns the current workng state of the camera. 
        /// If the camera is not active, the state will still be computed
        /// wherever possible, but extensions will not be computed in the pipeline
        /// for non-active cameras. The current state can be used to display composition
        /// aids in the GUI, even for inactive cameras.
        /// </summary>
        CameraState State { get; }

        /// <summary>
        /// The GameObject to which this component is attached.  
        /// A convenience property, to cache the GameObject accessor that is otherwise
        /// a Component property.  Not all virtual cameras have GameObjects associated with them.
        /// </summary>
        GameObject VirtualCameraGameObject { get; }

        /// <summary>
        /// Returns the currently live child, according to the reigning logic.
        /// For most cameras it will be <see cref="ICinemachineCamera"/> itself, but
        /// for CameraManager (for example) it will be one of its child cameras.
        /// </summary>
        ICinemachineCamera LiveChildOrSelf { get; }

        /// <summary>
        /// Returns the parent camera of this camera.  Will return null if this is a top-level camera.
        /// </summary>
        ICinemachineCamera ParentCamera { get; }

        /// <summary>
        /// Internal use only.
        /// Called by CinemachineCore at designated update time
        /// so the camera can apply its variance.  Do not call this
        /// method.  Let CinemachineCore do it.
        /// This will be called for each active virtual camera independently of
        /// camera priority.
        /// </summary>
        /// <param name="worldUp">Default world Up</param>
        /// <param name="deltaTime">Used for damping.  If 0 or less, no damping is done.</param>
        void UpdateCameraState(Vector3 worldUp, float deltaTime);

        /// <summary>When this virtual camera gains live status, this method is called.
        /// The *from* argument is the the virtual camera that was previously live,
        /// and can be null.</summary>
        /// <param name="fromCam">The other virtual camera that was previously live.  May be null.</param>
        void OnTransitionFromCamera(ICinemachineCamera fromCam);
    }
}
