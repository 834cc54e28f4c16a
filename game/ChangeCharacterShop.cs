/*
 * Runs an outfit shop screen for seven items, with the index, prices, ownership and coins all held
 * in PlayerPrefs. Every frame, Update calls SetCharacter to show the sprite for "CharacternNum"
 * and store its price in "PlayerCharacterPrice". It then chooses between the set and buy buttons
 * and writes the cost text. The arrow methods wrap the index, SetCharacterAction gates the
 * purchase on coins, and BuyForCoins charges the stored price and records ownership. BuyCharacter
 * saves the shown index under "PlayerClothes".
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChangeCharacter : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		SetCharacter();
		// A missing "PlayerOwnsCharacterN" key reads as 0, so the item counts as unbought.
		if (PlayerPrefs.GetInt("PlayerOwnsCharacter" + PlayerPrefs.GetInt("CharacternNum")) == 1)
		{
			SetBtn.active = true;
			BuyBtn.active = false;
		}
		else
		{
			SetBtn.active = false;
			BuyBtn.active = true;
		}

		CostMessage.GetComponent<Text>().text = "Buy this item for " + PlayerPrefs.GetInt("PlayerCharacterPrice") + " coins?";
		// Every language other than German keeps the English text.
		if (Application.systemLanguage == SystemLanguage.German)
		{
			CostMessage.GetComponent<Text>().text = "Möchtest du diesen Agenten für " + PlayerPrefs.GetInt("PlayerCharacterPrice") + " Coins kaufen?";
		}
	}

	/// <summary>
	/// Maps index 0–6 to Character1–7, with prices 0, 400, 400, 460, 460, 570 and 570, so pairs of
	/// outfits share a price. Any other index changes neither the sprites nor the price.
	/// </summary>
	public virtual void SetCharacter()
	{
		if (PlayerPrefs.GetInt("CharacternNum") == 0)
		{
			Image.sprite = Character1;
			ImageMainCharacter.sprite = Character1;
			PlayerPrefs.SetInt("PlayerCharacterPrice", 0);
		}

		if (PlayerPrefs.GetInt("CharacternNum") == 1)
		{
			Image.sprite = Character2;
			ImageMainCharacter.sprite = Character2;
			PlayerPrefs.SetInt("PlayerCharacterPrice", 400);
		}

		if (PlayerPrefs.GetInt("CharacternNum") == 2)
		{
			Image.sprite = Character3;
			ImageMainCharacter.sprite = Character3;
			PlayerPrefs.SetInt("PlayerCharacterPrice", 400);
		}

		if (PlayerPrefs.GetInt("CharacternNum") == 3)
		{
			Image.sprite = Character4;
			ImageMainCharacter.sprite = Character4;
			PlayerPrefs.SetInt("PlayerCharacterPrice", 460);
		}

		if (PlayerPrefs.GetInt("CharacternNum") == 4)
		{
			Image.sprite = Character5;
			ImageMainCharacter.sprite = Character5;
			PlayerPrefs.SetInt("PlayerCharacterPrice", 460);
		}

		if (PlayerPrefs.GetInt("CharacternNum") == 5)
		{
			Image.sprite = Character6;
			ImageMainCharacter.sprite = Character6;
			PlayerPrefs.SetInt("PlayerCharacterPrice", 570);
		}

		// Only index 6 falls through to the final assignment.
		if (PlayerPrefs.GetInt("CharacternNum") != 6)
		{
			return;
		}

		Image.sprite = Character7;
		ImageMainCharacter.sprite = Character7;
		PlayerPrefs.SetInt("PlayerCharacterPrice", 570);
	}

	/// <summary>
	/// Wraps forward: 6 or any larger value becomes 0, and any other value goes up by one.
	/// </summary>
	public virtual void NextCharacter()
	{
		if (PlayerPrefs.GetInt("CharacternNum") < 6)
		{
			PlayerPrefs.SetInt("CharacternNum", PlayerPrefs.GetInt("CharacternNum") + 1);
			return;
		}

		PlayerPrefs.SetInt("CharacternNum", 0);
	}

	/// <summary>
	/// Wraps backward: 0 or any negative value becomes 6.
	/// </summary>
	public virtual void PrevCharacter()
	{
		if (PlayerPrefs.GetInt("CharacternNum") > 0)
		{
			PlayerPrefs.SetInt("CharacternNum", PlayerPrefs.GetInt("CharacternNum") - 1);
			return;
		}

		PlayerPrefs.SetInt("CharacternNum", 6);
	}

	public virtual void BuyCharacter()
	{
		// Stores the shown index as the worn outfit, with no ownership check.
		PlayerPrefs.SetInt("PlayerClothes", PlayerPrefs.GetInt("CharacternNum"));
	}

	public virtual void SetCharacterAction()
	{
		// Exactly 400 coins can buy a 400 outfit.
		if (PlayerPrefs.GetInt("Points") >= PlayerPrefs.GetInt("PlayerCharacterPrice"))
		{
			BuyDialog.active = true;
			return;
		}

		// Copies the price into "NoCoinErrorPrice" and shows it, so 300 points against a price of
		// 460 displays "price: 460".
		ErrorDialog.active = true;
		PlayerPrefs.SetInt("NoCoinErrorPrice", PlayerPrefs.GetInt("PlayerCharacterPrice"));
		ErrorCoinsDisplay.text = "price: " + PlayerPrefs.GetInt("NoCoinErrorPrice");
	}

	public virtual void BuyForCoins()
	{
		// For example, 500 points spent on index 3 leaves 40 and sets "PlayerOwnsCharacter3" to 1.
		PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - PlayerPrefs.GetInt("PlayerCharacterPrice"));
		PlayerPrefs.SetInt("PlayerOwnsCharacter" + PlayerPrefs.GetInt("CharacternNum"), 1);
	}

	public virtual void Main()
	{
	}

	public ChangeCharacter()
	{
	}

	/// <summary>
	/// Character1 through Character7 correspond to index 0 through 6.
	/// </summary>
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

	/// <summary>
	/// SetBtn appears only for owned outfits, and BuyBtn appears otherwise.
	/// </summary>
	public GameObject SetBtn;

	public GameObject BuyBtn;

	public GameObject CostMessage;

	public Text ErrorCoinsDisplay;
}
