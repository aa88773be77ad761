using UnityEngine;

/// <summary>
/// Camera that trails its target from behind with damped yaw and height and zooms the field of view
/// with a two-finger pinch.
/// </summary>
public class SmoothFollowCSharp : MonoBehaviour {
 
	// The target we are following
	public Transform target;
	public GameObject cameraTarget;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	
	// How much we damp the height and the rotation
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
    public float perspectiveZoomSpeed = 0.1f;        // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.1f;        // The rate of change of the orthographic size in orthographic mode.
 
    // Use this for initialization
    void Start () {}
	
	// Update is called once per frame
	void LateUpdate() {
		
		// With no target assigned, the camera falls back to the object tagged Player and throws if
		// none exists.
		if (!target) {
			target = GameObject.FindGameObjectWithTag ("Player").transform;
		}
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		// A height of 5 above a target at y 2 aims the camera at y 7.
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Placed distance units behind along the damped yaw only, so the target's pitch and roll
		// never tilt the camera offset.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3 (transform.position.x , currentHeight, transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
        }

        /// <summary>
        /// Pinch zoom runs in Update, and the follow pass in LateUpdate after the vehicle has
        /// moved.
        /// </summary>
        public void Update()
{
    // Only exactly two touches zoom; three or more are ignored.
    if(Input.touchCount == 2)
    {
          // Store both touches.
        Touch touchZero = Input.GetTouch(0);
        Touch touchOne = Input.GetTouch(1);

        // Find the position in the previous frame of each touch.
        Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
        Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

        // Find the magnitude of the vector (the distance) between the touches in each frame.
        float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
        float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

        // Find the difference in the distances between each frame.
        float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;


        // Change the field of view based on the change in distance between the touches.
        GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

        // Clamp the field of view to make sure it's between 20 and 60.
        GetComponent<Camera>().fieldOfView = Mathf.Clamp (GetComponent<Camera>().fieldOfView, 20f, 60f);

    }
}
}
