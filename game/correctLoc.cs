/*
 * Holds the object on the z = 0 plane and strips its x and y rotation every frame. When it hits an
 * "EnemyLoose" collider while "ShieldActive" is 0, it slows time, shows GameOver and plays a sound
 * once.
 */
using System;
using UnityEngine;

[Serializable]
public class correctLoc : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var newPosition = transform.position;
		newPosition.z = 0;
		transform.position = newPosition;
		// Only the z and w quaternion components survive, which leaves a rotation about the z
		// axis.
		var newRotation = transform.rotation;
		newRotation.x = 0;
		transform.rotation = newRotation;
		newRotation = transform.rotation;
		newRotation.y = 0;
		transform.rotation = newRotation;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.tag == "EnemyLoose" && (PlayerPrefs.GetInt("ShieldActive") == 0))
		{
			Time.timeScale = 0.02f;
			// Scaling the physics step keeps it in line with the slowed time: 0.02 × 0.02 gives
			// 0.0004.
			Time.fixedDeltaTime = 0.02F * Time.timeScale;
			Debug.Log("Game Over");
			GameOver.SetActive(GameOver);
			if (PlayerPrefs.GetInt("SoundOn") == 0)
			{
				GameObject radioSound = GameObject.Find("AudioMonster");
				if (AlreadyPlayed == 1)
				{
					return;
				}

				radioSound.GetComponent<AudioSource>().Play();
				AlreadyPlayed = 1;
			}
		}
	}

	public virtual void Main()
	{
	}

	public correctLoc()
	{
	}
	public GameObject GameOver;

	public int AlreadyPlayed;
}
