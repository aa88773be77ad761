// Stand-in for the Cinemachine package's types that the camera interfaces name; types only, as nothing calls
// those interfaces.
namespace Cinemachine
{
    public struct CameraState
    {
    }

    public static class CinemachineCore
    {
        public enum Stage
        {
        }
    }
}
