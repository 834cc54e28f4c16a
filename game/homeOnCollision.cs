using UnityEngine;

public class homeOnCollision : MonoBehaviour {

	// Use this for initialization
	void  Start (){
		
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	void  OnCollisionEnter ( Collision collision   ){
		// Any collision sends the player to scene 1, which is the same scene the Home button
		// loads.
		Application.LoadLevel(1);
	}
}
