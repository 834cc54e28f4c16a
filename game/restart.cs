using UnityEngine;

public class restart : MonoBehaviour {
	// Use this for initialization
	void  Start (){
		// Reloads the current scene and resets the time scale as soon as this object starts, not
		// on a click.
		Application.LoadLevel(Application.loadedLevel);  
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	void  OnMouseDown ()
	{
	}
}
