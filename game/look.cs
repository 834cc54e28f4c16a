/*
 * Turns the object gradually toward Target every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class look : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var rotation = Quaternion.LookRotation(Target.position - transform.position);
		// The blend step is deltaTime × Damping, about 0.016 × 0.2 ≈ 0.003 per frame, so the turn
		// eases in slowly.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * Damping);
	}

	public virtual void Main()
	{
	}

	public look()
	{
		Damping = 0.2F;
	}

	public Transform Target;

	public float Damping;
}
