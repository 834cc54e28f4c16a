/*
 * Eases this object's x and y toward a target each frame while keeping its own z, as for a 2D
 * camera follow.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour
{

	// The target we are following
	public Transform target;
	public float smoothTime = 0.3f;
	
	private Transform thisTransform;
	/// <summary>
	/// Per-axis speeds that SmoothDamp updates by ref and needs carried from frame to frame;
	/// resetting them would restart the easing.
	/// </summary>
	private Vector2 velocity;

	// initialize our reference variable
	void Start ()
	{
		thisTransform = transform;
	}
	
	void Update () {
	 // X is eased and written first, then y is eased from the updated position. smoothTime is
	 // roughly how long closing the gap takes.
	 float newPositionX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
	 thisTransform.position = new Vector3(newPositionX, thisTransform.position.y, thisTransform.position.z);
	 
	 float newPositionY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
	 thisTransform.position = new Vector3(thisTransform.position.x, newPositionY, thisTransform.position.z);
	 
	 if ( thisTransform.position.x == null )
			Debug.Log ("NaN Error");
	}
}
