using System;
using Boo.Lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class look : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Turns toward Target gradually; Damping 0.2 at 60 fps moves about 0.3% of the way each
		// frame.
		var rotation = Quaternion.LookRotation(Target.position - (GetComponent("Transform") as Transform).position);
		(GetComponent("Transform") as Transform).rotation = Quaternion.Slerp((GetComponent("Transform") as Transform).rotation, rotation, Time.deltaTime * Damping);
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
