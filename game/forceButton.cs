/*
 * Pushes Kugel1 upward on a click or a space key press, with more force at normal speed.
 */
using System;
using UnityEngine;

[Serializable]
public class forceButton : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("space"))
		{
			OnMouseDown();
		}
	}

	public virtual void OnMouseDown()
	{
		// These are exact float comparisons: 300 at time scale 1, 200 at 0.4, and nothing at any
		// other scale.
		if (Time.timeScale == 1)
		{
			Kugel1.GetComponent<Rigidbody>().AddForce(0, 300, 0);
		}

		if (Time.timeScale == 0.4f)
		{
			Kugel1.GetComponent<Rigidbody>().AddForce(0,200,0);
		}
	}

	public virtual void Main()
	{
	}

	public forceButton()
	{
	}
	public GameObject Kugel1;
}
