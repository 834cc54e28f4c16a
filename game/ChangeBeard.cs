/*
 * Sets this object's renderer texture from the saved beard choice. Start applies it once, and
 * ChangeClothes can be called again to reapply it after the stored value changes. The stored
 * integer picks one of eight assigned textures in order, 0 to 7.
 */
using UnityEngine;

public class ChangeBeard : MonoBehaviour {
	
	public Texture2D Character1;
	
	public Texture2D Character2;
	
	public Texture2D Character3;
	
	public Texture2D Character4;
	
	public Texture2D Character5;
	
	public Texture2D Character6;
	
	public Texture2D Character7;
	
	public Texture2D Character8;
	
	// Use this for initialization
	void Start () {
		
		ChangeClothes();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ChangeClothes(){
		
		// GetInt returns 0 for a missing key, so a player with no saved choice gets Character1.
		// Any value outside 0 to 7 matches no test and leaves the current texture in place.
		if(PlayerPrefs.GetInt("PlayerBeard") == 0)
			GetComponent<Renderer>().material.mainTexture = Character1;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 1)
			GetComponent<Renderer>().material.mainTexture = Character2;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 2)
			GetComponent<Renderer>().material.mainTexture = Character3;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 3)
			GetComponent<Renderer>().material.mainTexture = Character4;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 4)
			GetComponent<Renderer>().material.mainTexture = Character5;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 5)
			GetComponent<Renderer>().material.mainTexture = Character6;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 6)
			GetComponent<Renderer>().material.mainTexture = Character7;
		
		if(PlayerPrefs.GetInt("PlayerBeard") == 7)
			GetComponent<Renderer>().material.mainTexture = Character8;
		
		
	}
	
}
