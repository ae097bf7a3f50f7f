/*
 * Before each cull, tilts the attached camera's near clip plane onto a horizontal plane through
 * the plane transform's position, so geometry on one side of it is clipped. Boundary only holds
 * min and max 2D corners, both zero by default.
 */
using UnityEngine;
using System;


public class Boundary
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}

public class ObliqueNear : MonoBehaviour
{
    public Transform plane;

    public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
	{
		// q is the view-space frustum corner opposite the clip plane, found by unprojecting the
		// signs of the plane's x and y.
		Vector4 q =		projection.inverse * new Vector4 (		Mathf.Sign (clipPlane.x),		Mathf.Sign (clipPlane.y),		1.0f,	1.0f		);
		Vector4 c = clipPlane * (2.0f / (Vector4.Dot (clipPlane, q)));
		// third row = clip plane - fourth row
		projection [2] = c.x - projection [3];
		projection [6] = c.y - projection [7];
		projection [10] = c.z - projection [11];
		projection [14] = c.w - projection [15];
		
		return projection;
	}
	
	
	public virtual void OnPreCull ()
	{
        // Starts from the camera's own projection, not the oblique one set on the last frame.
        camera.ResetProjectionMatrix();
        Matrix4x4 projection = camera.projectionMatrix;
		Matrix4x4 worldToCamera = camera.worldToCameraMatrix;

		Vector3 pos = worldToCamera.MultiplyPoint (plane.position);
		// The normal is world down turned into camera space, and w is chosen so the plane passes
		// through pos.
		Vector3 normal = worldToCamera.MultiplyVector (-Vector3.up);
		normal.Normalize ();
		Vector4 v = normal;
		v.w = -Vector3.Dot (normal, pos);

        // For a standard perspective matrix m23/(m22-1) equals the near distance, so this recovers
        // the current near value.
        camera.nearClipPlane = projection.m23 / (projection.m22 - 1.0f);
		camera.projectionMatrix = CalculateObliqueMatrix (projection, v);
    }
}
