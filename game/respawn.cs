/*
 * Loads scene 3 with a "Level Failed" message when the object drops below y = -10, and pulls it
 * back to x = 410 once it passes x = 475.
 */
using System;
using UnityEngine;

[Serializable]
public class respawn : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(transform.position.y >= -10))
		{
			PlayerPrefs.SetString("Message", "Level Failed");
			// The level stored is offset by 3, so LevelToReload 2 is saved as 5.
			PlayerPrefs.SetInt("LevelToReload", LevelToReload + 3);
			PlayerPrefs.SetInt("NextCheck", 0);
			Application.LoadLevel(3);
		}

		if (!(transform.position.x <= 475))
		{
			var newPosition = transform.position;
			newPosition.x = 410;
			transform.position = newPosition;
		}
	}

	public virtual void Main()
	{
	}

	public respawn()
	{
	}

	public int LevelToReload;
}
