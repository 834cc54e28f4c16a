/*
 * Runs the same PlayerPrefs-backed shop flow for seven hair styles, keyed by "HairNum" (0–6),
 * "PlayerHairPrice" and "PlayerOwnsHair" plus the index, and sharing the "Points" balance and
 * "NoCoinErrorPrice" key with the glasses page. Update recomputes sprites and price through
 * SetCharacter every frame before choosing the set or buy button and the cost text, so the price
 * that SetCharacterAction and BuyForCoins read is the one written for the shown style.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class ChangeHair2 : MonoBehaviour
{
	public Sprite Character1;
	public Sprite Character2;
	public Sprite Character3;
	public Sprite Character4;
	public Sprite Character5;
	public Sprite Character6;
	public Sprite Character7;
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
		// E.g. HairNum 2 reads "PlayerOwnsHair2"; any value but 1 counts as not owned.
		if (PlayerPrefs.GetInt("PlayerOwnsHair" + PlayerPrefs.GetInt("HairNum")) == 1)
		{
			SetBtn.SetActive(true);
			BuyBtn.SetActive(false);
		}
		else
		{
			SetBtn.SetActive(false);
			BuyBtn.SetActive(true);
		}
		CostMessage.GetComponent<Text>().text = "Buy this item for " + PlayerPrefs.GetInt("PlayerHairPrice") + " coins?";
		if (Application.systemLanguage == SystemLanguage.German)
        {
            CostMessage.GetComponent<Text>().text = "Möchtest du das für " + PlayerPrefs.GetInt("PlayerHairPrice") + "  Coins kaufen?";
        }
	}
	
	/// <summary>
	/// Prices rise from 0 at index 0 to 920 at index 6; an index outside 0–6 changes nothing.
	/// </summary>
	public virtual void SetCharacter()
	{
		if (PlayerPrefs.GetInt("HairNum") == 0)
		{
			Image.sprite = Character1;
			ImageMainCharacter.sprite = Character1;
			PlayerPrefs.SetInt("PlayerHairPrice", 0);
		}
		if (PlayerPrefs.GetInt("HairNum") == 1)
		{
			Image.sprite = Character2;
			ImageMainCharacter.sprite = Character2;
			PlayerPrefs.SetInt("PlayerHairPrice", 30);
		}
		if (PlayerPrefs.GetInt("HairNum") == 2)
		{
			Image.sprite = Character3;
			ImageMainCharacter.sprite = Character3;
			PlayerPrefs.SetInt("PlayerHairPrice", 110);
		}
		if (PlayerPrefs.GetInt("HairNum") == 3)
		{
			Image.sprite = Character4;
			ImageMainCharacter.sprite = Character4;
			PlayerPrefs.SetInt("PlayerHairPrice", 300);
		}
		if (PlayerPrefs.GetInt("HairNum") == 4)
		{
			Image.sprite = Character5;
			ImageMainCharacter.sprite = Character5;
			PlayerPrefs.SetInt("PlayerHairPrice", 420);
		}
		if (PlayerPrefs.GetInt("HairNum") == 5)
		{
			Image.sprite = Character6;
			ImageMainCharacter.sprite = Character6;
			PlayerPrefs.SetInt("PlayerHairPrice", 700);
		}
		if (PlayerPrefs.GetInt("HairNum") == 6)
		{
			Image.sprite = Character7;
			ImageMainCharacter.sprite = Character7;
			PlayerPrefs.SetInt("PlayerHairPrice", 920);
		}
	}
	
	public virtual void NextCharacter()
	{
		// Index 6 wraps to 0, and PrevCharacter wraps 0 back to 6.
		if (PlayerPrefs.GetInt("HairNum") < 6)
			PlayerPrefs.SetInt("HairNum", PlayerPrefs.GetInt("HairNum") + 1);
		else
			PlayerPrefs.SetInt("HairNum", 0);
	}
	
	public virtual void PrevCharacter()
	{
		if (PlayerPrefs.GetInt("HairNum") > 0)
			PlayerPrefs.SetInt("HairNum", PlayerPrefs.GetInt("HairNum") - 1);
		else
			PlayerPrefs.SetInt("HairNum", 6);
	}
	
	public virtual void BuyCharacter()
	{
		PlayerPrefs.SetInt("PlayerHair", PlayerPrefs.GetInt("HairNum"));
	}
	
	public virtual void SetCharacterAction()
	{
		// Requires at least the price in coins.
		if (PlayerPrefs.GetInt("Points") >= PlayerPrefs.GetInt("PlayerHairPrice"))
		{
			BuyDialog.SetActive(true);
		}
		else
		{
			ErrorDialog.SetActive(true);
			// The price is stored, then read back for the error text, e.g. "price: 300" at index
			// 3.
			PlayerPrefs.SetInt("NoCoinErrorPrice", PlayerPrefs.GetInt("PlayerHairPrice"));
			ErrorCoinsDisplay.text = "price: " + PlayerPrefs.GetInt("NoCoinErrorPrice");
		}
	}
	
	public virtual void BuyForCoins()
	{
		// E.g. 150 coins at index 2 (price 110) leaves 40 and sets "PlayerOwnsHair2" to 1.
		PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - PlayerPrefs.GetInt("PlayerHairPrice"));
		PlayerPrefs.SetInt("PlayerOwnsHair" + PlayerPrefs.GetInt("HairNum"), 1);
	}
	
	public virtual void Main()
	{
	}
}
