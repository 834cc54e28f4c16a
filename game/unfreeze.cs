/*
 * Pauses and resumes play through Time.timeScale and the global audio volume, and reloads the
 * current scene while resetting those values and LevelCounterNum to 0.
 */
using UnityEngine;

public class unfreeze : MonoBehaviour {

	// Use this for initialization
	void  Start (){
	
	}

	// Update is called once per frame
	void  Update (){
		
	}
	
	void  Unfreeze ()
	{
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		AudioListener.volume = 1;
	}
	
	void  Freeze ()
	{
		Time.timeScale = 0;
		AudioListener.volume = 0;
	}
	
	void  Restart ()
	{
		Application.LoadLevel(Application.loadedLevel);  
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		PlayerPrefs.SetInt("LevelCounterNum", 0);
		AudioListener.volume = 1;
	}
}
