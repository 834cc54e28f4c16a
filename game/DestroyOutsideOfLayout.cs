using UnityEngine;

public class DestroyOutsideOfLayout : MonoBehaviour {
	// Use this for initialization
	void  Start (){
		
	}
	
	// Update is called once per frame
	void  Update (){
		// Falling objects below y = -20 are removed so they do not pile up off-screen.
		if(transform.position.y < -20)
			Destroy(gameObject);
	}
}
