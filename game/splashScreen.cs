/*
 * Waits timer seconds, two by default, after start and then loads the scene named in levelToLoad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class splashScreen : MonoBehaviour
{
	public float timer = 2;
	public string levelToLoad = "MainMenue";

	// Use this for initialization
	void Start ()
	{
		StartCoroutine("DisplayScene");
	}

	IEnumerator DisplayScene()
	{
		yield return new WaitForSeconds (timer);	
		SceneManager.LoadScene (levelToLoad);
	}

}
