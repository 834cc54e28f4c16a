using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Shows the owned count of each power-up, refreshed every frame.
/// </summary>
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
	
	/// <summary>
	/// Key order matches PopupBuy indices 0 to 4; unset keys display 0.
	/// </summary>
	public virtual void Update()
	{
		((Text)Count1.GetComponent(typeof(Text))).text = PlayerPrefs.GetInt("ShieldPowerupCount").ToString();
		((Text)Count2.GetComponent(typeof(Text))).text = PlayerPrefs.GetInt("SlowmoPowerupCount").ToString();
		((Text)Count3.GetComponent(typeof(Text))).text = PlayerPrefs.GetInt("XtraForcePowerupCount").ToString();
		((Text)Count4.GetComponent(typeof(Text))).text = PlayerPrefs.GetInt("4PowerupCount").ToString();
		((Text)Count5.GetComponent(typeof(Text))).text = PlayerPrefs.GetInt("5PowerupCount").ToString();
	}
	
	public virtual void Main()
	{
	}
}
