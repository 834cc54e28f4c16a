/*
 * Each frame copies the five powerup counters that PopupBuy increments from PlayerPrefs into five
 * text objects, in key order shield, slowmo, extra force, then the two numbered keys; an unset key
 * shows 0.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class PowerupCountDisplay : MonoBehaviour
{
	public GameObject Count1;
	public GameObject Count2;
	public GameObject Count3;
	public GameObject Count4;
	public GameObject Count5;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Count1.GetComponent<Text>().text = PlayerPrefs.GetInt("ShieldPowerupCount").ToString();
		Count2.GetComponent<Text>().text = PlayerPrefs.GetInt("SlowmoPowerupCount").ToString();
		Count3.GetComponent<Text>().text = PlayerPrefs.GetInt("XtraForcePowerupCount").ToString();
		Count4.GetComponent<Text>().text = PlayerPrefs.GetInt("4PowerupCount").ToString();
		Count5.GetComponent<Text>().text = PlayerPrefs.GetInt("5PowerupCount").ToString();
	}
	
	public virtual void Main()
	{
	}
}
