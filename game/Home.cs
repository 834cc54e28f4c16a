using UnityEngine;

public class Home : MonoBehaviour {
	// Use this for initialization
	void  Start (){
		
	}

	// Update is called once per frame
	void  Update (){
		
	}
	
	void  OnMouseDown ()
	{
		// Time scale is restored first, since pausing sets it to 0 and the next scene would
		// otherwise stay frozen.
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		Application.LoadLevel(1);
	}
}
