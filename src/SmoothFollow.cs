using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    [SerializeField]
    private Transform target; // The target that the camera will follow

    [SerializeField]
    private float rotationDamping; // A lower value will make the camera have more delay in rotation

    [SerializeField]
    private float heightDamping; // A lower value will make the camera have more delay in changing its y-position

    [SerializeField]
    private float distance = 10.0f; // The distance in the x-z plane to the target

    [SerializeField]
    private float height = 5.0f; // The height we want the camera to be above the target

    void Start()
    {
    }

    /// <summary>
    /// Turns the camera around the target at 10 degrees per second on the world up axis.
    /// </summary>
    public void RotateCamera()
    {
        transform.RotateAround(target.transform.position, Vector3.up, Time.deltaTime * 10.0f);
    }

    /// <summary>
    /// Runs in LateUpdate so the target has already moved this frame.
    /// </summary>
    void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
        {
            return;
        }
        

        // Only the yaw and height are damped; the camera is then placed a full distance behind at
        // that damped yaw.
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Rotating forward by the yaw and scaling by distance puts the camera 10 units behind with
        // the defaults.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        // Always look at the target
        transform.LookAt(target);
    }
}
