/*
 * Deletes all PlayerPrefs keys, including coins and purchases, when Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class resetAll : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.DeleteAll();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

	public resetAll()
	{
	}
}
