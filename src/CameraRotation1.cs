using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class CameraRotation1 : MonoBehaviour
{


    public Transform target;
public float distanceMin = 10f;
public float distanceMax = 15f;
    float distanceInitial = 12.5f;


    public int yMinLimit = -40;
    public int yMaxLimit = 80;


    float x = 0f;
    float y = 0f;

    float distanceCurrent;

	private bool left = false;
	private bool right = false;

    Matrix4x4 calibrationMatrix;

    // Use this for initialization
    public virtual void Start()
    {
        // The calibration uses the device tilt at start as the neutral pose.
        calibrateAccelerometer();
        var angles = transform.eulerAngles;
x = angles.y;
y = angles.x;

distanceCurrent = distanceInitial;

if (rigidbody)
    rigidbody.freezeRotation = true;
    }

/// <summary>
/// This runs after Update, so the orbit follows the target's final position for the frame.
/// </summary>
public virtual void LateUpdate()
{
    if (!GameManager.isPause)
    {
        if (target)
        {
                // Pressing right or left turns the camera 0.1° per frame. Otherwise it drifts
                // 0.08° per frame, about 4.8° per second at 60 fps.
                if (right)
                {
                    x += 0.1f;

                }
                else if(left) {
            x -= 0.1f;

                } else
                x -= 0.08f;


                distanceCurrent -= Input.GetAxis("Mouse ScrollWheel");
                // The scroll wheel zooms, and the clamp holds the distance within 10 to 15.
                distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);

            y = ClampAngle(y, yMinLimit, yMaxLimit);
            var rotation = Quaternion.Euler(y * 1, x * 1, 0);
            // The camera is placed distanceCurrent behind the target on the rotated -Z axis. At
            // zero rotation and 12.5 it sits at target + (0, 0, -12.5).
            var position = rotation * new Vector3(0.0f, 0.0f, -distanceCurrent) + target.position;


            transform.rotation = rotation;

            transform.position = position;






        }

    }
    }




/// <summary>
/// One turn is unwrapped before clamping, so -370 becomes -10 and stays inside -40..80.
/// </summary>
public static float ClampAngle(float angle, float min, float max)
{
    if (angle < -360)
        angle += 360;
    if (angle > 360)
        angle -= 360;

    return Mathf.Clamp(angle, min, max);
}

public virtual void calibrateAccelerometer()
{
    // Get a snapshot of the accelerometer when the player 
    // activates the calibration.
    Vector3 accelerationSnapshot = Input.acceleration;

    // Create a quaternion representation of the tilt
    Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0.0f, 0.0f, -1.0f),
                                                            accelerationSnapshot);

    // Transform the quaternion into a 4x4 matrix we can use
    // to correct the input later.
    Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1.0f,1.0f,1.0f));

    // Get a copy and store it away as the inverse so that 
    // we can correct Input to cancel out the calibration.
    calibrationMatrix = matrix.inverse;
}

/// <summary>
/// This maps a reading equal to the start tilt onto (0, 0, -1) times its magnitude.
/// </summary>
public virtual Vector3 getAccelerometer(Vector3 accelerator)
{
    return calibrationMatrix.MultiplyVector(accelerator);
}


}
