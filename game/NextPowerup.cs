/*
 * Runs a shop page for five powerups selected by "PowerupNum" (0–4) in PlayerPrefs. Update shows
 * the matching sprite and label each frame, NextCharacter and PrevCharacter move the index with
 * wraparound, CheckCoins opens the buy or error dialog against a flat 25-coin price, and PopupBuy
 * pays that price and increments the chosen powerup's stored counter, which PowerupCountDisplay
 * shows.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class NextPowerup : MonoBehaviour
{
	public Sprite Character1;
	public Sprite Character2;
	public Sprite Character3;
	public Sprite Character4;
	public Sprite Character5;
	public Sprite Character6;
	public Sprite Character7;
	public Image Image;
	public string ObjectName;
	public GameObject textObject;
	public GameObject BuyDialog;
	public GameObject ErrorDialog;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// An index outside 0–4 matches no branch and keeps the previous sprite and label.
		if (PlayerPrefs.GetInt("PowerupNum") == 0)
		{
			Image.sprite = Character1;
			textObject.GetComponent<Text>().text = "protective shield";
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 1)
		{
			Image.sprite = Character2;
			textObject.GetComponent<Text>().text = "slowmotion x3";
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 2)
		{
			Image.sprite = Character3;
			textObject.GetComponent<Text>().text = "Xtreme force";
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 3)
		{
			Image.sprite = Character4;
			textObject.GetComponent<Text>().text = "ghost";
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 4)
		{
			Image.sprite = Character5;
			textObject.GetComponent<Text>().text = "double coins";
		}
	}
	
	public virtual void NextCharacter()
	{
		// 4 wraps to 0 here, and 0 wraps to 4 in PrevCharacter.
		if (PlayerPrefs.GetInt("PowerupNum") < 4)
			PlayerPrefs.SetInt("PowerupNum", PlayerPrefs.GetInt("PowerupNum") + 1);
		else
			PlayerPrefs.SetInt("PowerupNum", 0);
	}
	
	public virtual void PrevCharacter()
	{
		if (PlayerPrefs.GetInt("PowerupNum") > 0)
			PlayerPrefs.SetInt("PowerupNum", PlayerPrefs.GetInt("PowerupNum") - 1);
		else
			PlayerPrefs.SetInt("PowerupNum", 4);
	}
	
	public virtual void BuyPowerup()
	{
	}
	
	/// <summary>
	/// Every branch costs 25 and bumps one counter, e.g. 60 coins at index 1 leaves 35 and raises
	/// "SlowmoPowerupCount" by one; the balance is not rechecked here.
	/// </summary>
	public virtual void PopupBuy()
	{
		if (PlayerPrefs.GetInt("PowerupNum") == 0)
		{
			PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - 25);
			PlayerPrefs.SetInt("ShieldPowerupCount", PlayerPrefs.GetInt("ShieldPowerupCount") + 1);
			// Logs the new shield count.
			Debug.Log(PlayerPrefs.GetInt("ShieldPowerupCount"));
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 1)
		{
			PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - 25);
			PlayerPrefs.SetInt("SlowmoPowerupCount", PlayerPrefs.GetInt("SlowmoPowerupCount") + 1);
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 2)
		{
			PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - 25);
			PlayerPrefs.SetInt("XtraForcePowerupCount", PlayerPrefs.GetInt("XtraForcePowerupCount") + 1);
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 3)
		{
			PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - 25);
			PlayerPrefs.SetInt("4PowerupCount", PlayerPrefs.GetInt("4PowerupCount") + 1);
		}
		if (PlayerPrefs.GetInt("PowerupNum") == 4)
		{
			PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - 25);
			PlayerPrefs.SetInt("5PowerupCount", PlayerPrefs.GetInt("5PowerupCount") + 1);
		}
	}
	
	/// <summary>
	/// Uses the same 25 that PopupBuy deducts, so passing this check means the purchase cannot take
	/// the balance below zero.
	/// </summary>
	public virtual void CheckCoins()
	{
		// At least 25 coins are needed.
		if (PlayerPrefs.GetInt("Points") >= 25)
			BuyDialog.active = true;
		else
			ErrorDialog.active = true;
	}
	
	public virtual void Main()
	{
	}
}
