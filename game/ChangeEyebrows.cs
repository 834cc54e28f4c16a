/*
 * Applies the saved eyebrow choice as this object's renderer texture, once in Start and again
 * whenever ChangeClothes is called. The integer under the eyebrow key selects one of seven
 * textures, 0 to 6.
 */
using UnityEngine;

public class ChangeEyebrows : MonoBehaviour {
	
	public Texture2D Character1;
	
	public Texture2D Character2;
	
	public Texture2D Character3;
	
	public Texture2D Character4;
	
	public Texture2D Character5;
	
	public Texture2D Character6;
	
	public Texture2D Character7;
	
	// Use this for initialization
	void Start () {
		
		ChangeClothes();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ChangeClothes(){
		
		// An unset key reads as 0 and selects Character1, while a value below 0 or above 6 changes
		// nothing.
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 0)
			GetComponent<Renderer>().material.mainTexture = Character1;
		
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 1)
			GetComponent<Renderer>().material.mainTexture = Character2;
		
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 2)
			GetComponent<Renderer>().material.mainTexture = Character3;
		
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 3)
			GetComponent<Renderer>().material.mainTexture = Character4;
		
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 4)
			GetComponent<Renderer>().material.mainTexture = Character5;
		
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 5)
			GetComponent<Renderer>().material.mainTexture = Character6;
		
		if(PlayerPrefs.GetInt("PlayerEyebrows") == 6)
			GetComponent<Renderer>().material.mainTexture = Character7;
		
		
		
	}
	
}
