/*
 * Orbits this transform around a target each frame. The yaw changes by a fixed step per frame, and
 * the scroll wheel changes the distance within distanceMin..distanceMax. The camera is then placed
 * that distance behind the target along the resulting rotation. Start reads the initial yaw and
 * pitch from the current angles and stores an inverse tilt matrix, which getAccelerometer applies
 * to accelerometer vectors.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class CameraRotation : MonoBehaviour
{


    public Transform target;
public float distanceMin = 10f;
public float distanceMax = 15f;
    /// <summary>
    /// Starting orbit radius, copied into distanceCurrent in Start; 12.5 lies midway in the default
    /// 10..15 range.
    /// </summary>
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
        calibrateAccelerometer();
        var angles = transform.eulerAngles;
x = angles.y;
y = angles.x;

distanceCurrent = distanceInitial;

if (rigidbody)
    rigidbody.freezeRotation = true;
    }

public virtual void LateUpdate()
{
    if (!GameManager.isPause)
    {
        if (target)
        {
		// Steps are per frame and not scaled by time, so 0.08 degrees per frame at 60 fps drifts
		// 4.8 degrees per second.
		if (right) {
			x += 0.1f;
		} else if(left) {
			x -= 0.1f;
		} else {
			x -= 0.08f;
		}
		// A positive scroll value shortens the distance; the clamp then holds it in range, e.g.
		// 10.2 minus 0.5 becomes 10.
		distanceCurrent -= Input.GetAxis("Mouse ScrollWheel");

                distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);

            y = ClampAngle(y, yMinLimit, yMaxLimit);

            var rotation = Quaternion.Euler(y * 1, x * 1, 0);
            // Offsets the target position distanceCurrent units along the rotation's local
            // negative z, so the camera sits behind the target.
            var position = rotation * new Vector3(0.0f, 0.0f, -distanceCurrent) + target.position;


            transform.rotation = rotation;
            transform.position = position;





        }

    }
    }




/// <summary>
/// Wraps at most one turn and only past ±360 before clamping; e.g. 370 becomes 10, which the
/// -40..80 range keeps.
/// </summary>
public static float ClampAngle(float angle, float min, float max)
{

    if (angle < -360)
     angle += 360;
    if (angle > 360)
        angle -= 360;

    return Mathf.Clamp(angle, min, max);

}


public virtual void calibrateAccelerometer ()
{
        Vector3 accelerationSnapshot = Input.acceleration;

        // Rotation taking (0,0,-1) onto the current reading; its inverse undoes the tilt present
        // at calibration.
        Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0.0f, 0.0f, -1.0f),accelerationSnapshot);

        Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1.0f,1.0f,1.0f));

         calibrationMatrix = matrix.inverse;
	}



    public virtual Vector3 getAccelerometer (Vector3 accelerator)
{
    return calibrationMatrix.MultiplyVector(accelerator);
    }



}
