/*
 * Handles starting the game: a first launch grants a bonus and opens the intro scene, and later
 * launches open the level generator.
 */
using UnityEngine;

public class StartTutorial : MonoBehaviour {
	
	public GameObject Tutorial;
	
	// Use this for initialization
	void Start () {
 
	}
	
	// Update is called once per frame
	void Update () {
 
	}

	public void StartGame(){

		

		// A missing flag reads as 0, so a fresh install counts as first play. Setting the flag to
		// 1 keeps the bonus one-time.
		if(PlayerPrefs.GetInt("PlayForTheFirstTime") == 0){

			PlayerPrefs.SetInt("PlayForTheFirstTime",1);
			PlayerPrefs.SetInt("Points",PlayerPrefs.GetInt("Points") + 100);
			PlayerPrefs.SetInt("Gems",PlayerPrefs.GetInt("Gems") + 3);
			Application.LoadLevel("Intro2");

		} else {

			Application.LoadLevel("LevelGenerator1");

		}

		// Runs after either branch, resetting the level counter.
		PlayerPrefs.SetInt("LevelCounterNum",0);

	}
}
