using UnityEngine;

public class FollowPlayer : MonoBehaviour {	
	public GameObject Player;
	public int PosX;
	public int PosY;

	// Use this for initialization
	void  Start (){
		
	}
	
	// Update is called once per frame
	void  Update (){
		// The casts truncate toward zero, so the camera moves in whole-unit steps; for example, x
		// = 2.9 gives 2 and x = -2.9 gives -2.
		PosX=(int)(Player.transform.position.x);
		PosY=(int)(Player.transform.position.y);
		Vector3 position=transform.position;
		// Depth is fixed every frame, so the camera's own z is always replaced.
		position.z=-13.36f;
		
		position.x=PosX;
		position.y=PosY;
		transform.position=position;
			
	}
}
