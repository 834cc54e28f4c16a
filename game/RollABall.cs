/*
 * Pushes the ball with device tilt and spins it to match the distance it rolled each frame.
 */
using UnityEngine;
 
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
	public Vector3 tilt = Vector3.zero;public float speed;
 
 
	private float circ;
	Vector3 previousPosition;
 
	// Use this for initialization
	void Start ()
	{
		// Circumference using the collider's x extent as the radius, so a radius of 0.5 gives
		// about 3.14.
		circ = Mathf.PI * 2 * GetComponent<Collider>().bounds.extents.x;
 
		previousPosition = transform.position;
	}
 
	void Update()
	{
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		GetComponent<Rigidbody>().AddForce(tilt * speed * Time.deltaTime);
	}
	void LateUpdate ()
	{
		Vector3 diff = transform.position - previousPosition;
		// The rotation axis is the movement turned 90 degrees in the ground plane. With that
		// radius, moving 0.314 along x gives (0, 0, -0.314), which rotates the ball -36 degrees
		// about z.
		diff = new Vector3(diff.z, 0, -diff.x);
		transform.Rotate(diff/circ * 360, Space.World);
		previousPosition = transform.position;
	}
}
