/*
 * Pushes its rigidbody along +x by 6 every physics step and adds an upward push of 200 when the
 * object is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class forceX : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		GetComponent<Rigidbody>().AddForce(6, 0, 0);
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		GetComponent<Rigidbody>().AddForce(0, 200, 0);
		Debug.Log("jo");
	}

	public virtual void Main()
	{
	}

	public forceX()
	{
	}
}
