using UnityEngine;

public class freeze : MonoBehaviour {

	// Use this for initialization
	void  Start (){
		// Time is forced to 0 again in every frame, so anything else that sets timeScale has no
		// lasting effect while this object is active.
		Time.timeScale = 0; 
	}

	// Update is called once per frame
	void  Update (){
		Time.timeScale = 0;
	}
}
