/*
 * Runs a shop page for nine glasses, with all state kept in PlayerPrefs: "GlassesNum" is the shown
 * index, "PlayerGlassesPrice" its price, "PlayerOwnsGlasses" plus the index an ownership flag and
 * "Points" the coin balance. Every frame Update calls SetCharacter, which sets both images and
 * rewrites the price from the index, then shows either the set or the buy button and builds the
 * cost text. NextCharacter and PrevCharacter move the index; SetCharacterAction opens the buy or
 * error dialog, BuyForCoins pays and records ownership, and BuyCharacter stores the index as the
 * equipped pair.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class ChangeGlasses2 : MonoBehaviour
{
	public Sprite Character1;
	public Sprite Character2;
	public Sprite Character3;
	public Sprite Character4;
	public Sprite Character5;
	public Sprite Character6;
	public Sprite Character7;
	public Sprite Character8;
	public Sprite Character9;
	public Image Image;
	public Image ImageMainCharacter;
	public string ObjectName;
	public GameObject BuyDialog;
	public GameObject ErrorDialog;
	public GameObject SetBtn;
	public GameObject BuyBtn;
	public GameObject CostMessage;
	public Text ErrorCoinsDisplay;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		SetCharacter();
		// The ownership key is built from the index, e.g. index 3 reads "PlayerOwnsGlasses3"; an
		// unset key reads 0, so the buy button shows.
		if (PlayerPrefs.GetInt("PlayerOwnsGlasses" + PlayerPrefs.GetInt("GlassesNum")) == 1)
		{
			SetBtn.SetActive(true);
			BuyBtn.SetActive(false);
		}
		else
		{
			SetBtn.SetActive(false);
			BuyBtn.SetActive(true);
		}
		CostMessage.GetComponent<Text>().text = "Buy this item for " + PlayerPrefs.GetInt("PlayerGlassesPrice") + " coins?";
		// A German system language replaces the English text assigned just above.
		if (Application.systemLanguage == SystemLanguage.German)
        {
            CostMessage.GetComponent<Text>().text = "Möchtest du das für " + PlayerPrefs.GetInt("PlayerGlassesPrice") + "  Coins kaufen?";
        }
	}
	
	/// <summary>
	/// These are independent ifs: an index outside 0–8 matches none and leaves the sprites and
	/// price as they were, while index 0 costs nothing.
	/// </summary>
	public virtual void SetCharacter()
	{
		if (PlayerPrefs.GetInt("GlassesNum") == 0)
		{
			Image.sprite = Character1;
			ImageMainCharacter.sprite = Character1;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 0);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 1)
		{
			Image.sprite = Character2;
			ImageMainCharacter.sprite = Character2;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 40);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 2)
		{
			Image.sprite = Character3;
			ImageMainCharacter.sprite = Character3;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 120);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 3)
		{
			Image.sprite = Character4;
			ImageMainCharacter.sprite = Character4;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 300);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 4)
		{
			Image.sprite = Character5;
			ImageMainCharacter.sprite = Character5;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 330);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 5)
		{
			Image.sprite = Character6;
			ImageMainCharacter.sprite = Character6;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 450);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 6)
		{
			Image.sprite = Character7;
			ImageMainCharacter.sprite = Character7;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 650);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 7)
		{
			Image.sprite = Character8;
			ImageMainCharacter.sprite = Character8;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 700);
		}
		if (PlayerPrefs.GetInt("GlassesNum") == 8)
		{
			Image.sprite = Character9;
			ImageMainCharacter.sprite = Character9;
			PlayerPrefs.SetInt("PlayerGlassesPrice", 940);
		}
	}
	
	/// <summary>
	/// Wraps 8 to 0, and PrevCharacter wraps 0 to 8, so an index that starts in range stays in
	/// range.
	/// </summary>
	public virtual void NextCharacter()
	{
		if (PlayerPrefs.GetInt("GlassesNum") < 8)
			PlayerPrefs.SetInt("GlassesNum", PlayerPrefs.GetInt("GlassesNum") + 1);
		else
			PlayerPrefs.SetInt("GlassesNum", 0);
	}
	
	public virtual void PrevCharacter()
	{
		if (PlayerPrefs.GetInt("GlassesNum") > 0)
			PlayerPrefs.SetInt("GlassesNum", PlayerPrefs.GetInt("GlassesNum") - 1);
		else
			PlayerPrefs.SetInt("GlassesNum", 8);
	}
	
	public virtual void BuyCharacter()
	{
		PlayerPrefs.SetInt("PlayerGlasses", PlayerPrefs.GetInt("GlassesNum"));
	}
	
	public virtual void SetCharacterAction()
	{
		// A player with exactly the price, e.g. 40 coins for a 40-coin item, can buy it.
		if (PlayerPrefs.GetInt("Points") >= PlayerPrefs.GetInt("PlayerGlassesPrice"))
		{
			BuyDialog.SetActive(true);
		}
		else
		{
			ErrorDialog.SetActive(true);
			PlayerPrefs.SetInt("NoCoinErrorPrice", PlayerPrefs.GetInt("PlayerGlassesPrice"));
			ErrorCoinsDisplay.text = "price: " + PlayerPrefs.GetInt("NoCoinErrorPrice");
		}
	}
	
	public virtual void BuyForCoins()
	{
		// No balance check happens here; the one shown is in SetCharacterAction. E.g. 500 coins at
		// index 5 (price 450) leaves 50.
		PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - PlayerPrefs.GetInt("PlayerGlassesPrice"));
		PlayerPrefs.SetInt("PlayerOwnsGlasses" + PlayerPrefs.GetInt("GlassesNum"), 1);
	}
	
	public virtual void Main()
	{
	}
}
