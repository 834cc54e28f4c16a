/*
 * Applies a constant force of 4 along +x to its 2D rigidbody on every physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class forcex2D : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		GetComponent<Rigidbody2D>().AddForce(new Vector2(4, 0));
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

	public forcex2D()
	{
	}
}
