using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// Interface for a component of a Cinemachine virtual camera pipeline.
    /// </summary>
    public interface ICinemachineComponent
    {
        /// <summary> 
        /// True if component is enabled and has a valid Follow target.  
        /// Returns false if disabled.
        /// </summary>
        bool IsValid { get; }

        /// <summary> Get the virtual camera that owns this component.</summary>
        ICinemachineCamera VirtualCamera { get; }

        /// <summary>
        ///  Get the pipeline stage to which this component belongs.
        /// </summary>
        CinemachineCore.Stage Stage { get; }

        /// <summary>
        /// Callback to allow this component to mutate the state in the
        /// virtual camera pipeline.
        /// It is the responsibility of the component to check that it is
        /// enabled, and that it has a valid Follow target.
        /// </summary>
        /// <param name="curState">The current camera state to operate on</param>
        /// <param name="statePrevFrame">Camera state from the previous frame</param>
        /// <param name="deltaTime">The current timestep, in seconds.  
        ///   If zero or less, then the component should 
        ///   update its state as if forcing a hard update</param>
        CameraState MutateCameraState(CameraState curState, CameraState statePrevFrame, float deltaTime);    
    }
}
