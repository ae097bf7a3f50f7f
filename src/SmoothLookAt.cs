/*
 * Orbits the camera around target. In Update, a first-finger drag changes yaw x and pitch y. In
 * LateUpdate, the camera goes distanceCurrent behind the target along that rotation. After a
 * horizontal drag, the left or right flag keeps yaw drifting 0.7 degrees per frame that way.
 * Before any such drag it drifts down 0.3 per frame. The scroll wheel and a two-finger pinch
 * change distance within distanceMin..distanceMax, and pitch stays within yMinLimit..yMaxLimit.
 * Start snapshots the accelerometer for getAccelerometer.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class SmoothLookAt : MonoBehaviour {

  public Transform target;
  public float distanceMin = 10f;
  public float distanceMax = 15f;
  public float distanceInitial = 12.5f;
  public float scrollSpeed = 1.0f;
	
  public float xSpeed = 250.0f;
  public float ySpeed = 120.0f;

  public int yMinLimit = -40;
  public int yMaxLimit = 80;
	
  /// <summary>
  /// x is yaw and y is pitch in degrees, used as Quaternion.Euler(y, x, 0) in LateUpdate.
  /// </summary>
  private float x = 0.0f;
  private float y = 0.0f;
  private float distanceCurrent = 0.0f;
  public float startTime;
  public Vector2 startPos;
  public bool left;
  public bool right;
  public bool upperLeft;
  public bool upperRight;
  public Matrix4x4 calibrationMatrix;

  public virtual void Start () {
    calibrateAccelerometer();
    Vector3 angles = transform.eulerAngles;
    x = angles.y;
    y = angles.x;
    distanceCurrent = distanceInitial;

    // Make the rigid body not change rotation
    if (rigidbody)
      rigidbody.freezeRotation = true;
  }

  public virtual void Update () {
    if (Input.touchCount > 0)
    {
      // startPos is set only on Began, so each Moved frame adds the whole offset from the drag
      // start, not the frame delta: a finger 180 px right of its start adds 2 degrees on every
      // Moved frame.
      Touch touch = Input.touches[0];
      switch (touch.phase)
      {
      case TouchPhase.Began:
        startPos = touch.position;
        break;

      case TouchPhase.Moved:
      // Mathf.Sign returns 1 for zero, so a zero offset still sets right.
      if(Mathf.Sign(touch.position.x - startPos.x) > 0)
      {
        x += (touch.position.x - startPos.x)/90;
        right = true;
        left = false;
      }
      else if (Mathf.Sign(touch.position.x - startPos.x) < 0)
      {
        x += (touch.position.x - startPos.x)/90;
        left = true;
        right = false;
      }
      if(Mathf.Sign(touch.position.y - startPos.y) > 0)
      {
        y -= (touch.position.y - startPos.y)/90;
        upperRight = true;
        upperLeft = false;
      }
      else if (Mathf.Sign(touch.position.y - startPos.y) < 0)
      {
        y -= (touch.position.y - startPos.y)/90;
        upperLeft = true;
        upperRight = false;
      }
      break;

      case TouchPhase.Ended:
        break;
      }     
    }                   
    
  }

  public virtual void LateUpdate () {
    if (target) {
      if(right)
        x += (0.7f);
      else if(left)
        x -= 0.7f;
      else if(!right || !left)
        x -= 0.3f;
      distanceCurrent -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;
      if (Input.touchCount > 1)
      {
        Touch touchZero = Input.GetTouch(0);
        Touch touchOne = Input.GetTouch(1);
        
        Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
        Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
        
        float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
        float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
        
        // Positive when the fingers move together, so pinching in by 20 px moves the camera 10
        // units farther out.
        float deltaMagDiff = prevTouchDeltaMag - touchDeltaMag;
        
        distanceCurrent += deltaMagDiff / 2;
      }
      distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);

      y = ClampAngle(y, yMinLimit, yMaxLimit);

      Quaternion rotation = Quaternion.Euler(y, x, 0);
      Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distanceCurrent) + target.position;

      transform.rotation = rotation;
      transform.position = position;
    }
  }

  public static float ClampAngle(float angle, float min, float max) {
    // Wraps once past ±360, then clamps; with the default limits 400 becomes 40.
    if (angle < -360)
      angle += 360;
    if (angle > 360)
      angle -= 360;
    return Mathf.Clamp (angle, min, max);
  }

  public virtual void calibrateAccelerometer() {
    // The rotation taking (0,0,-1) to this reading is inverted, so getAccelerometer expresses
    // later readings relative to this rest pose.
    Vector3 accelerationSnapshot = iPhoneInput.acceleration;
    
    Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0.0f, 0.0f, -1.0f), accelerationSnapshot);

    Matrix4x4 matrix = Matrix4x4.TRS (Vector3.zero, rotateQuaternion, new Vector3(1.0f, 1.0f, 1.0f));
    calibrationMatrix = matrix.inverse;
  }

  public virtual Vector3 getAccelerometer(Vector3 accelerator) {
    return calibrationMatrix.MultiplyVector(accelerator);
  }
}
