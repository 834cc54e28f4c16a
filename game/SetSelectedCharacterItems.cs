/*
 * Shows the saved character on five UI Image layers, where each Selected method reads one
 * PlayerPrefs integer and puts the matching sprite on its layer. Start runs all five once, and
 * ResetToRealCharacter runs the same five again. Each method writes only its own layer, so their
 * order does not change the result.
 */
using UnityEngine;

public class SetSelectedCharacterItems : MonoBehaviour {	
	/// <summary>
	/// Sprite sets are indexed from 0 by the stored values, giving seven clothes, nine glasses,
	/// eight beard, seven eyebrows and seven hair options.
	/// </summary>
	public Sprite Character1;
	public Sprite Character2;
	public Sprite Character3;
	public Sprite Character4;
	public Sprite Character5;
	public Sprite Character6;
	public Sprite Character7;

	public Sprite Glasses1;
	public Sprite Glasses2;
	public Sprite Glasses3;
	public Sprite Glasses4;
	public Sprite Glasses5;
	public Sprite Glasses6;
	public Sprite Glasses7;
	public Sprite Glasses8;
	public Sprite Glasses9;

	public Sprite Beard1;
	public Sprite Beard2;
	public Sprite Beard3;
	public Sprite Beard4;
	public Sprite Beard5;
	public Sprite Beard6;
	public Sprite Beard7;
	public Sprite Beard8;

	public Sprite Eyebrows1;
	public Sprite Eyebrows2;
	public Sprite Eyebrows3;
	public Sprite Eyebrows4;
	public Sprite Eyebrows5;
	public Sprite Eyebrows6;
	public Sprite Eyebrows7;

	public Sprite Hair1;
	public Sprite Hair2;
	public Sprite Hair3;
	public Sprite Hair4;
	public Sprite Hair5;
	public Sprite Hair6;
	public Sprite Hair7;

	/// <summary>
	/// Each layer must be assigned, or its method fails whenever its key holds an in-range value.
	/// </summary>
	public UnityEngine.UI.Image CharacterLayer;
	public UnityEngine.UI.Image GlassesLayer;
	public UnityEngine.UI.Image BeardLayer;
	public UnityEngine.UI.Image EyebrowsLayer;
	public UnityEngine.UI.Image HairLayer;

	// Use this for initialization
	void  Start (){
		SelectedtCharacter();
		SelectedtGlasses();
		SelectedBeard();
		SelectedEyebrows();
		SelectedHair();
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	/// <summary>
	/// Repeats Start's sequence and re-reads every key, so the layers pick up any preference values
	/// written since the object started.
	/// </summary>
	void  ResetToRealCharacter ()
	{
		SelectedtCharacter();
		SelectedtGlasses();
		SelectedBeard();
		SelectedEyebrows();
		SelectedHair();
	}
	
	/// <summary>
	/// PlayerClothes 0 to 6 picks Character1 to Character7, so a stored 2 sets Character3. A
	/// missing key reads as 0, and an out-of-range value leaves the layer's current sprite.
	/// </summary>
	void  SelectedtCharacter ()
	{
		if(PlayerPrefs.GetInt("PlayerClothes")==0)
			CharacterLayer.sprite=Character1;
		if(PlayerPrefs.GetInt("PlayerClothes")==1)
			CharacterLayer.sprite=Character2;
		if(PlayerPrefs.GetInt("PlayerClothes")==2)
			CharacterLayer.sprite=Character3;
		if(PlayerPrefs.GetInt("PlayerClothes")==3)
			CharacterLayer.sprite=Character4;
		if(PlayerPrefs.GetInt("PlayerClothes")==4)
			CharacterLayer.sprite=Character5;
		if(PlayerPrefs.GetInt("PlayerClothes")==5)
			CharacterLayer.sprite=Character6;
		if(PlayerPrefs.GetInt("PlayerClothes")==6)
			CharacterLayer.sprite=Character7;
	}
	
	/// <summary>
	/// Uses the same PlayerGlasses key and 0 to 8 numbering as ChangeGlasses, so a stored 3 gives
	/// Glasses4 here and Character4 there.
	/// </summary>
	void  SelectedtGlasses ()
	{
		if(PlayerPrefs.GetInt("PlayerGlasses")==0)
			GlassesLayer.sprite=Glasses1;
		if(PlayerPrefs.GetInt("PlayerGlasses")==1)
			GlassesLayer.sprite=Glasses2;
		if(PlayerPrefs.GetInt("PlayerGlasses")==2)
			GlassesLayer.sprite=Glasses3;
		if(PlayerPrefs.GetInt("PlayerGlasses")==3)
			GlassesLayer.sprite=Glasses4;
		if(PlayerPrefs.GetInt("PlayerGlasses")==4)
			GlassesLayer.sprite=Glasses5;
		if(PlayerPrefs.GetInt("PlayerGlasses")==5)
			GlassesLayer.sprite=Glasses6;
		if(PlayerPrefs.GetInt("PlayerGlasses")==6)
			GlassesLayer.sprite=Glasses7;
		if(PlayerPrefs.GetInt("PlayerGlasses")==7)
			GlassesLayer.sprite=Glasses8;
		if(PlayerPrefs.GetInt("PlayerGlasses")==8)
			GlassesLayer.sprite=Glasses9;
	}
	
	/// <summary>
	/// PlayerBeard covers 0 to 7, one more option than the hair and eyebrow keys.
	/// </summary>
	void  SelectedBeard ()
	{
		if(PlayerPrefs.GetInt("PlayerBeard")==0)
			BeardLayer.sprite=Beard1;
		if(PlayerPrefs.GetInt("PlayerBeard")==1)
			BeardLayer.sprite=Beard2;
		if(PlayerPrefs.GetInt("PlayerBeard")==2)
			BeardLayer.sprite=Beard3;
		if(PlayerPrefs.GetInt("PlayerBeard")==3)
			BeardLayer.sprite=Beard4;
		if(PlayerPrefs.GetInt("PlayerBeard")==4)
			BeardLayer.sprite=Beard5;
		if(PlayerPrefs.GetInt("PlayerBeard")==5)
			BeardLayer.sprite=Beard6;
		if(PlayerPrefs.GetInt("PlayerBeard")==6)
			BeardLayer.sprite=Beard7;
		if(PlayerPrefs.GetInt("PlayerBeard")==7)
			BeardLayer.sprite=Beard8;
	}
	
	/// <summary>
	/// PlayerEyebrows 0 to 6 map to Eyebrows1 to Eyebrows7.
	/// </summary>
	void  SelectedEyebrows ()
	{
		if(PlayerPrefs.GetInt("PlayerEyebrows")==0)
			EyebrowsLayer.sprite=Eyebrows1;
		if(PlayerPrefs.GetInt("PlayerEyebrows")==1)
			EyebrowsLayer.sprite=Eyebrows2;
		if(PlayerPrefs.GetInt("PlayerEyebrows")==2)
			EyebrowsLayer.sprite=Eyebrows3;
		if(PlayerPrefs.GetInt("PlayerEyebrows")==3)
			EyebrowsLayer.sprite=Eyebrows4;
		if(PlayerPrefs.GetInt("PlayerEyebrows")==4)
			EyebrowsLayer.sprite=Eyebrows5;
		if(PlayerPrefs.GetInt("PlayerEyebrows")==5)
			EyebrowsLayer.sprite=Eyebrows6;
		if(PlayerPrefs.GetInt("PlayerEyebrows")==6)
			EyebrowsLayer.sprite=Eyebrows7;			
	}
	
	/// <summary>
	/// Shares the PlayerHair key with ChangeHair, and both use 0 to 6.
	/// </summary>
	void  SelectedHair ()
	{
		if(PlayerPrefs.GetInt("PlayerHair")==0)
			HairLayer.sprite=Hair1;
		if(PlayerPrefs.GetInt("PlayerHair")==1)
			HairLayer.sprite=Hair2;
		if(PlayerPrefs.GetInt("PlayerHair")==2)
			HairLayer.sprite=Hair3;
		if(PlayerPrefs.GetInt("PlayerHair")==3)
			HairLayer.sprite=Hair4;
		if(PlayerPrefs.GetInt("PlayerHair")==4)
			HairLayer.sprite=Hair5;
		if(PlayerPrefs.GetInt("PlayerHair")==5)
			HairLayer.sprite=Hair6;
		if(PlayerPrefs.GetInt("PlayerHair")==6)
			HairLayer.sprite=Hair7;		
	}
}
