/*
 * Applies the saved glasses choice to this object's renderer once, at Start. The integer stored
 * under the PlayerGlasses preference picks one of nine textures, with 0 through 8 mapping to
 * Character1 through Character9.
 */
using UnityEngine;

public class ChangeGlasses : MonoBehaviour {	
	public Texture2D Character1;
	public Texture2D Character2;
	public Texture2D Character3;
	public Texture2D Character4;
	public Texture2D Character5;
	public Texture2D Character6;
	public Texture2D Character7;
	public Texture2D Character8;
	public Texture2D Character9;
	// Use this for initialization
	void  Start (){	
		ChangeClothes();
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	/// <summary>
	/// The key is re-read for each test. A missing key reads as 0 and so shows Character1, and any
	/// value outside 0 to 8 leaves the current texture in place. The values tested are distinct, so
	/// at most one assignment runs.
	/// </summary>
	void  ChangeClothes ()
	{
		if(PlayerPrefs.GetInt("PlayerGlasses")==0)
 			GetComponent<Renderer>().material.mainTexture=Character1;
		if(PlayerPrefs.GetInt("PlayerGlasses")==1)
			GetComponent<Renderer>().material.mainTexture=Character2;
		if(PlayerPrefs.GetInt("PlayerGlasses")==2)
			GetComponent<Renderer>().material.mainTexture=Character3;
		if(PlayerPrefs.GetInt("PlayerGlasses")==3)
			GetComponent<Renderer>().material.mainTexture=Character4;
		if(PlayerPrefs.GetInt("PlayerGlasses")==4)
			GetComponent<Renderer>().material.mainTexture=Character5;
		if(PlayerPrefs.GetInt("PlayerGlasses")==5)
			GetComponent<Renderer>().material.mainTexture=Character6;
		if(PlayerPrefs.GetInt("PlayerGlasses")==6)
			GetComponent<Renderer>().material.mainTexture=Character7;
		if(PlayerPrefs.GetInt("PlayerGlasses")==7)
			GetComponent<Renderer>().material.mainTexture=Character8;
		if(PlayerPrefs.GetInt("PlayerGlasses")==8)
			GetComponent<Renderer>().material.mainTexture=Character9;
	}
}
