/*
 * Clips the camera's view at a horizontal plane by rewriting its projection each frame so the near
 * plane lies on that plane.
 */
using System;
using UnityEngine;

[Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;

   public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
   {
      // q is the clip-space corner picked by the plane's signs, taken back to camera space;
      // scaling by 2 over its dot with the plane keeps that corner at the far plane.
      Vector4 q = projection.inverse * new Vector4(
         Mathf.Sign(clipPlane.x), 
         Mathf.Sign(clipPlane.y), 
         1.0f, 
         1.0f
      );
      Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
      // third row = clip plane - fourth row
      projection[2] = c.x - projection[3];
      projection[6] = c.y - projection[7];
      projection[10] = c.z - projection[11];
      projection[14] = c.w - projection[15];

      return projection;
   }
   
   public virtual void OnPreCull()
   {
   	Matrix4x4 projection = this.GetComponent<Camera>().projectionMatrix;
   	Matrix4x4 worldToCameraMatrix = this.GetComponent<Camera>().worldToCameraMatrix;
   	Vector3 pos = worldToCameraMatrix.MultiplyPoint(plane.position);
   	Vector3 up = worldToCameraMatrix.MultiplyVector(-Vector3.up);
   	
   	up.Normalize();

      Vector4 clipPlane = up; 
      // Setting w this way puts plane.position on the plane, since the dot of up with pos plus w
      // is 0.
      clipPlane.w = -Vector3.Dot(up, pos);
      
      this.GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix (projection, clipPlane);
   }

   public virtual void Main()
   {
   }
}
