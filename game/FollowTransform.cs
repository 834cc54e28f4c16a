/*
 * Copies a target's position, and its forward direction when faceForward is set, onto this object
 * every frame.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {
	
	public Transform targetTransform;
	public bool faceForward ;
	
	private Transform thisTransform;
	
	public void Start () {
		thisTransform = transform;
	}
	
	public void Update () {
		
		thisTransform.position = targetTransform.position;
		if (faceForward)
			thisTransform.forward = targetTransform.forward;
	}
	
	public void Main () {
		
	}
}
