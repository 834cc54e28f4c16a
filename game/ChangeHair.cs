/*
 * Sets this object's renderer texture once, at Start, from the PlayerHair preference, which
 * SetSelectedCharacterItems also reads for its hair layer; values 0 through 6 select Character1
 * through Character7.
 */
using UnityEngine;

public class ChangeHair : MonoBehaviour {	
	public Texture2D Character1;
	public Texture2D Character2;
	public Texture2D Character3;
	public Texture2D Character4;
	public Texture2D Character5;
	public Texture2D Character6;
	public Texture2D Character7;

	// Use this for initialization
	void  Start (){	
		ChangeClothes();
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	/// <summary>
	/// A missing key reads as 0 and shows Character1, while any other value outside 0 to 6 leaves
	/// the texture as it was.
	/// </summary>
	void  ChangeClothes ()
	{
		if(PlayerPrefs.GetInt("PlayerHair")==0)
 			GetComponent<Renderer>().material.mainTexture=Character1;
		if(PlayerPrefs.GetInt("PlayerHair")==1)
			GetComponent<Renderer>().material.mainTexture=Character2;
		if(PlayerPrefs.GetInt("PlayerHair")==2)
			GetComponent<Renderer>().material.mainTexture=Character3;
		if(PlayerPrefs.GetInt("PlayerHair")==3)
			GetComponent<Renderer>().material.mainTexture=Character4;
		if(PlayerPrefs.GetInt("PlayerHair")==4)
			GetComponent<Renderer>().material.mainTexture=Character5;
		if(PlayerPrefs.GetInt("PlayerHair")==5)
			GetComponent<Renderer>().material.mainTexture=Character6;
		if(PlayerPrefs.GetInt("PlayerHair")==6)
			GetComponent<Renderer>().material.mainTexture=Character7;
	}
}
