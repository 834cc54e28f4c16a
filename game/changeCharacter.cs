/*
 * Picks this object's material at Start from the Palyer preference: 1 gives textureBlue, 2
 * textureRed, 3 textureGray, 4 textureGreen and 5 textureyellow.
 */
using UnityEngine;

public class changeCharacter : MonoBehaviour {
	public Material textureBlue;
	public Material textureRed;
	public Material textureGray;
	public Material textureGreen;
	public Material textureyellow;

	// Use this for initialization
	void  Start (){
		
		// Numbering starts at 1, so 0 (also what a missing key reads as) and anything above 5 keep
		// the renderer's existing material.
		if(PlayerPrefs.GetInt("Palyer")==1)
			GetComponent<Renderer>().material=textureBlue;
		if(PlayerPrefs.GetInt("Palyer")==2)
			GetComponent<Renderer>().material=textureRed;
		if(PlayerPrefs.GetInt("Palyer")==3)
			GetComponent<Renderer>().material=textureGray;
		if(PlayerPrefs.GetInt("Palyer")==4)
			GetComponent<Renderer>().material=textureGreen;
		if(PlayerPrefs.GetInt("Palyer")==5)
			GetComponent<Renderer>().material=textureyellow;
		
		
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
}
