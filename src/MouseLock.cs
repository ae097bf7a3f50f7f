/*
 * Turns this object by drag input while the game is not paused. In the Windows editor it reads
 * mouse movement while the left button is held; on every other platform it reads the first touch's
 * movement. Input only counts when that pointer is inside the rotate area. The input is added to
 * stored angles, which are clamped and turned into yaw and pitch on top of the rotation captured
 * at start, so each frame sets an absolute rotation rather than adding to the previous one. Start
 * must run first to capture that rotation and size the area.
 */
using UnityEngine;

public class MouseLock : MonoBehaviour
{
    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 0.5F;
    public float sensitivityY = 0.5F;
    public float minimumX = -360F;
    public float maximumX = 360F;
    public float minimumY = -20F;
    public float maximumY = 20F;
    /// <summary>
    /// Accumulated yaw and pitch in degrees, measured from originalRotation and kept between
    /// frames.
    /// </summary>
    public float rotationX = 0;
    public float rotationY = 0;


    /// <summary>
    /// Local rotation captured in Start. Every computed rotation is applied on top of it, so both
    /// angles at zero restore the starting pose.
    /// </summary>
    public Quaternion originalRotation;
    /// <summary>
    /// Covers the left 85 percent of the screen, e.g. 0 to 816 pixels on a 960 wide screen; the
    /// right strip is left for other controls. The size is fixed when the script starts and does
    /// not follow later screen changes.
    /// </summary>
    Rect rectRotate;
    public virtual void Update()
    {
        if (!GameManager.isPause)
        {
            // Only the Windows editor reads the mouse; every other platform, including other
            // editors, uses touch.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                // Input.mousePosition is in pixels from the bottom-left corner, the same space as
                // rectRotate, so a left-button drag only counts inside the left strip.
                if (rectRotate.Contains(Input.mousePosition) && (Input.GetMouseButton(0)))
                {

                    if (axes == RotationAxes.MouseXAndY)
                    {
                        rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                        rotationY += Input.GetAxis("Mouse Y") * sensitivityY;

                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);

                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        // Turning about -right makes a positive rotationY, from moving the pointer
                        // up, tilt upward. Yaw multiplies before pitch, so the pitch axis is the
                        // already turned local axis.
                        Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                        transform.localRotation = originalRotation * xQuaternion * yQuaternion;
                    }
                    else if (axes == RotationAxes.MouseX)
                    {
                        rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        transform.localRotation = originalRotation * xQuaternion;
                    }
                    else
                    {
                        rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                        // Negating the angle about +right gives the same pitch as the combined
                        // branch.
                        Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);

                        transform.localRotation = originalRotation * yQuaternion;
                    }
                }


            }
            else
            {

                // Only the first touch is read, and only while it lies in the rotate area.
                // deltaPosition is its pixel movement since the last frame.
                if (Input.touchCount > 0 && rectRotate.Contains(Input.GetTouch(0).position))
                {

                    if (axes == RotationAxes.MouseXAndY)
                    {
                        // With sensitivity 0.5, a 20-pixel horizontal swipe in one frame adds 10
                        // degrees of yaw.
                        rotationX += (Input.GetTouch(0).deltaPosition.x) * sensitivityX;
                        rotationY += (Input.GetTouch(0).deltaPosition.y) * sensitivityY;

                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);

                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                        transform.localRotation = originalRotation * xQuaternion * yQuaternion;
                    }
                    else if (axes == RotationAxes.MouseX)
                    {
                        rotationX += (Input.GetTouch(0).deltaPosition.x) * sensitivityX;
                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                        transform.localRotation = originalRotation * xQuaternion;
                    }
                    else
                    {
                        rotationY += (Input.GetTouch(0).deltaPosition.y) * sensitivityY;
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                        Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);

                        transform.localRotation = originalRotation * yQuaternion;
                    }
                }

            }
        }
    }

    public virtual void Start()
    {
        // Make the rigid body not change rotation
        if (rigidbody)
            rigidbody.freezeRotation = true;
        originalRotation = transform.localRotation;
        rectRotate = new Rect(0, 0, Screen.width - Screen.width * 0.15f, Screen.height);
    }

    /// <summary>
    /// Wraps an angle once by 360 degrees, then clamps it to the range. For example, 370 becomes
    /// 10, which is inside the default pitch range of -20 to 20; -25 is not wrapped and clamps to
    /// -20.
    /// </summary>
    public virtual float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360F)
            angle += 360F;

        if (angle > 360F)
            angle -= 360F;

        return Mathf.Clamp(angle, min, max);
    }
}
