/*
 * Runs a beard shop screen that cycles through eight sprites and keeps the selection, prices,
 * ownership and coin balance in PlayerPrefs instead of fields. Every frame, Update calls
 * SetCharacter, which shows the sprite for "BeardNum" and stores its price in "PlayerBeardPrice".
 * Update then sets the buttons and the cost text from those keys. NextCharacter and PrevCharacter
 * step the index with wraparound, and SetCharacterAction opens either the buy dialog or the error
 * dialog. BuyForCoins charges whatever price SetCharacter last stored and marks that beard as
 * owned.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChangeBeard2 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		SetCharacter();
		// Ownership is one key per index, so BeardNum 3 checks "PlayerOwnsBeard3". A missing key
		// reads as 0, so an unbought beard shows the buy button.
		if (PlayerPrefs.GetInt("PlayerOwnsBeard" + PlayerPrefs.GetInt("BeardNum")) == 1)
		{
			SetBtn.active = true;
			BuyBtn.active = false;
		}
		else
		{
			SetBtn.active = false;
			BuyBtn.active = true;
		}

		CostMessage.GetComponent<Text>().text = "Buy this item for " + PlayerPrefs.GetInt("PlayerBeardPrice") + " coins?";
		// The English text is written first and then replaced only for German, so every other
		// system language gets English.
		if (Application.systemLanguage == SystemLanguage.German)
		{
			CostMessage.GetComponent<Text>().text = "Möchtest du das für " + PlayerPrefs.GetInt("PlayerBeardPrice") + " Coins kaufen?";
		}
	}

	/// <summary>
	/// Maps BeardNum 0–7 to Character1–8 on both images, with prices 0, 40, 120, 300, 330, 550, 820
	/// and 920. Each branch re-reads the key, so at most one matches. Any other index leaves the
	/// sprites and the stored price as they were.
	/// </summary>
	public virtual void SetCharacter()
	{
		if (PlayerPrefs.GetInt("BeardNum") == 0)
		{
			Image.sprite = Character1;
			ImageMainCharacter.sprite = Character1;
			PlayerPrefs.SetInt("PlayerBeardPrice", 0);
		}

		if (PlayerPrefs.GetInt("BeardNum") == 1)
		{
			Image.sprite = Character2;
			ImageMainCharacter.sprite = Character2;
			PlayerPrefs.SetInt("PlayerBeardPrice", 40);
		}

		if (PlayerPrefs.GetInt("BeardNum") == 2)
		{
			Image.sprite = Character3;
			ImageMainCharacter.sprite = Character3;
			PlayerPrefs.SetInt("PlayerBeardPrice", 120);
		}

		if (PlayerPrefs.GetInt("BeardNum") == 3)
		{
			Image.sprite = Character4;
			ImageMainCharacter.sprite = Character4;
			PlayerPrefs.SetInt("PlayerBeardPrice", 300);
		}

		if (PlayerPrefs.GetInt("BeardNum") == 4)
		{
			Image.sprite = Character5;
			ImageMainCharacter.sprite = Character5;
			PlayerPrefs.SetInt("PlayerBeardPrice", 330);
		}

		if (PlayerPrefs.GetInt("BeardNum") == 5)
		{
			Image.sprite = Character6;
			ImageMainCharacter.sprite = Character6;
			PlayerPrefs.SetInt("PlayerBeardPrice", 550);
		}

		if (PlayerPrefs.GetInt("BeardNum") == 6)
		{
			Image.sprite = Character7;
			ImageMainCharacter.sprite = Character7;
			PlayerPrefs.SetInt("PlayerBeardPrice", 820);
		}

		// Only index 7 gets past this test and reaches the last assignment.
		if (PlayerPrefs.GetInt("BeardNum") != 7)
		{
			return;
		}

		Image.sprite = Character8;
		ImageMainCharacter.sprite = Character8;
		PlayerPrefs.SetInt("PlayerBeardPrice", 920);
	}

	/// <summary>
	/// Wraps forward: 3 becomes 4, and 7 or any larger value becomes 0.
	/// </summary>
	public virtual void NextCharacter()
	{
		if (PlayerPrefs.GetInt("BeardNum") < 7)
		{
			PlayerPrefs.SetInt("BeardNum", PlayerPrefs.GetInt("BeardNum") + 1);
			return;
		}

		PlayerPrefs.SetInt("BeardNum", 0);
	}

	/// <summary>
	/// Wraps backward: 0 or any negative value becomes 7.
	/// </summary>
	public virtual void PrevCharacter()
	{
		if (PlayerPrefs.GetInt("BeardNum") > 0)
		{
			PlayerPrefs.SetInt("BeardNum", PlayerPrefs.GetInt("BeardNum") - 1);
			return;
		}

		PlayerPrefs.SetInt("BeardNum", 7);
	}

	/// <summary>
	/// Records the shown index as the chosen beard. This method checks neither ownership nor coins.
	/// </summary>
	public virtual void BuyCharacter()
	{
		PlayerPrefs.SetInt("PlayerBeard", PlayerPrefs.GetInt("BeardNum"));
	}

	public virtual void SetCharacterAction()
	{
		// Having exactly the price, e.g. 40 coins for a 40 beard, is enough.
		if (PlayerPrefs.GetInt("Points") >= PlayerPrefs.GetInt("PlayerBeardPrice"))
		{
			BuyDialog.active = true;
			return;
		}

		// With 100 points and a price of 120, this shows "price: 120".
		ErrorDialog.active = true;
		PlayerPrefs.SetInt("NoCoinErrorPrice", PlayerPrefs.GetInt("PlayerBeardPrice"));
		ErrorCoinsDisplay.text = "price: " + PlayerPrefs.GetInt("NoCoinErrorPrice");
	}

	public virtual void BuyForCoins()
	{
		// The balance check is done in SetCharacterAction. Here, 300 points spent on index 3
		// (price 300) leaves 0 and sets "PlayerOwnsBeard3" to 1.
		PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - PlayerPrefs.GetInt("PlayerBeardPrice"));
		PlayerPrefs.SetInt("PlayerOwnsBeard" + PlayerPrefs.GetInt("BeardNum"), 1);
	}

	public virtual void Main()
	{
	}

	public ChangeBeard2()
	{
	}

	/// <summary>
	/// Character1 through Character8 correspond to BeardNum 0 through 7.
	/// </summary>
	public Sprite Character1;

	public Sprite Character2;

	public Sprite Character3;

	public Sprite Character4;

	public Sprite Character5;

	public Sprite Character6;

	public Sprite Character7;

	public Sprite Character8;

	/// <summary>
	/// Both images always get the same selected sprite.
	/// </summary>
	public Image Image;

	public Image ImageMainCharacter;

	public string ObjectName;

	public GameObject BuyDialog;

	public GameObject ErrorDialog;

	/// <summary>
	/// SetBtn shows for owned beards and BuyBtn shows for unowned ones.
	/// </summary>
	public GameObject SetBtn;

	public GameObject BuyBtn;

	public GameObject CostMessage;

	public Text ErrorCoinsDisplay;
}
