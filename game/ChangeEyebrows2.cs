/*
 * Runs an eyebrow shop screen for seven items, keeping the selection, prices, ownership and coins
 * in PlayerPrefs. Every frame, Update calls SetCharacter to show the sprite for "EyebrowsNum" and
 * store its price in "PlayerEyebrowsPrice". It then sets the buttons and the cost text. The arrow
 * methods wrap the index, SetCharacterAction opens the buy dialog or the error dialog, and
 * BuyForCoins charges the stored price and marks the item owned. BuyCharacter saves the shown
 * index under "PlayerEyebrows".
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChangeEyebrows2 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		SetCharacter();
		// An unset ownership key reads as 0, so the buy button shows.
		if (PlayerPrefs.GetInt("PlayerOwnsEyebrows" + PlayerPrefs.GetInt("EyebrowsNum")) == 1)
		{
			SetBtn.active = true;
			BuyBtn.active = false;
		}
		else
		{
			SetBtn.active = false;
			BuyBtn.active = true;
		}

		CostMessage.GetComponent<Text>().text = "Buy this item for " + PlayerPrefs.GetInt("PlayerEyebrowsPrice") + " coins?";
		// Non-German systems keep the English text.
		if (Application.systemLanguage == SystemLanguage.German)
		{
			CostMessage.GetComponent<Text>().text = "Möchtest du das für " + PlayerPrefs.GetInt("PlayerEyebrowsPrice") + "  Coins kaufen?";
		}
	}

	/// <summary>
	/// Maps index 0–6 to Character1–7, with prices 0, 40, 120, 310, 450, 720 and 810. Other indices
	/// leave the sprites and the price unchanged.
	/// </summary>
	public virtual void SetCharacter()
	{
		if (PlayerPrefs.GetInt("EyebrowsNum") == 0)
		{
			Image.sprite = Character1;
			ImageMainCharacter.sprite = Character1;
			PlayerPrefs.SetInt("PlayerEyebrowsPrice", 0);
		}

		if (PlayerPrefs.GetInt("EyebrowsNum") == 1)
		{
			Image.sprite = Character2;
			ImageMainCharacter.sprite = Character2;
			PlayerPrefs.SetInt("PlayerEyebrowsPrice", 40);
		}

		if (PlayerPrefs.GetInt("EyebrowsNum") == 2)
		{
			Image.sprite = Character3;
			ImageMainCharacter.sprite = Character3;
			PlayerPrefs.SetInt("PlayerEyebrowsPrice", 120);
		}

		if (PlayerPrefs.GetInt("EyebrowsNum") == 3)
		{
			Image.sprite = Character4;
			ImageMainCharacter.sprite = Character4;
			PlayerPrefs.SetInt("PlayerEyebrowsPrice", 310);
		}

		if (PlayerPrefs.GetInt("EyebrowsNum") == 4)
		{
			Image.sprite = Character5;
			ImageMainCharacter.sprite = Character5;
			PlayerPrefs.SetInt("PlayerEyebrowsPrice", 450);
		}

		if (PlayerPrefs.GetInt("EyebrowsNum") == 5)
		{
			Image.sprite = Character6;
			ImageMainCharacter.sprite = Character6;
			PlayerPrefs.SetInt("PlayerEyebrowsPrice", 720);
		}

		// Only index 6 reaches the final assignment.
		if (PlayerPrefs.GetInt("EyebrowsNum") != 6)
		{
			return;
		}

		Image.sprite = Character7;
		ImageMainCharacter.sprite = Character7;
		PlayerPrefs.SetInt("PlayerEyebrowsPrice", 810);
	}

	/// <summary>
	/// Wraps forward: 6 or above becomes 0.
	/// </summary>
	public virtual void NextCharacter()
	{
		if (PlayerPrefs.GetInt("EyebrowsNum") < 6)
		{
			PlayerPrefs.SetInt("EyebrowsNum", PlayerPrefs.GetInt("EyebrowsNum") + 1);
			return;
		}

		PlayerPrefs.SetInt("EyebrowsNum", 0);
	}

	/// <summary>
	/// Wraps backward: 0 or below becomes 6.
	/// </summary>
	public virtual void PrevCharacter()
	{
		if (PlayerPrefs.GetInt("EyebrowsNum") > 0)
		{
			PlayerPrefs.SetInt("EyebrowsNum", PlayerPrefs.GetInt("EyebrowsNum") - 1);
			return;
		}

		PlayerPrefs.SetInt("EyebrowsNum", 6);
	}

	public virtual void BuyCharacter()
	{
		// Saves the shown index as the chosen eyebrows, without checking ownership.
		PlayerPrefs.SetInt("PlayerEyebrows", PlayerPrefs.GetInt("EyebrowsNum"));
	}

	public virtual void SetCharacterAction()
	{
		// The balance must reach the price.
		if (PlayerPrefs.GetInt("Points") >= PlayerPrefs.GetInt("PlayerEyebrowsPrice"))
		{
			BuyDialog.active = true;
			return;
		}

		// With 400 points and a price of 450, this shows "price: 450".
		ErrorDialog.active = true;
		PlayerPrefs.SetInt("NoCoinErrorPrice", PlayerPrefs.GetInt("PlayerEyebrowsPrice"));
		ErrorCoinsDisplay.text = "price: " + PlayerPrefs.GetInt("NoCoinErrorPrice");
	}

	public virtual void BuyForCoins()
	{
		// For example, 130 points spent on index 2 (price 120) leaves 10 and sets
		// "PlayerOwnsEyebrows2" to 1.
		PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - PlayerPrefs.GetInt("PlayerEyebrowsPrice"));
		PlayerPrefs.SetInt("PlayerOwnsEyebrows" + PlayerPrefs.GetInt("EyebrowsNum"), 1);
	}

	public virtual void Main()
	{
	}

	public ChangeEyebrows2()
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

	public GameObject SetBtn;

	public GameObject BuyBtn;

	public GameObject CostMessage;

	public Text ErrorCoinsDisplay;
}
