/*
 * Handles the five powerup choice buttons. Each PowerupN method stores N in PowerupChoosen. It
 * then shows OKBtn if the saved stock for that powerup is above 0, and AdBtn otherwise. Each
 * method turns one of the two buttons on and the other off.
 */
using UnityEngine;


[System.Serializable] 

public class PowerupsActivator : MonoBehaviour
{
    public GameObject MainCamera;

    public GameObject OKBtn;

    public GameObject AdBtn;

    public GameObject CharcaterShield;

    public GameObject DoubleCoinsIndicator;

    public GameObject XtraForceButton;

    public GameObject GhostModePlayer;

    public float starttime;

    public float startSlowmo;

    public float coinstime;

    public float xtraforcetime;

    public float GhostPlayertime;

    public float SlowmoTime;

    public object holdPosition;
    
    public PowerupsActivator()
    {
    }

    public void Start()
    {
    }

    /// <summary>
    /// The choice is saved in both branches; only the button that shows differs. A missing count
    /// key reads 0, which selects AdBtn.
    /// </summary>
    public void Powerup1()
    {
        // A count below zero also takes the AdBtn branch.
        if (PlayerPrefs.GetInt("ShieldPowerupCount") > 0)
        {
            PlayerPrefs.SetInt("PowerupChoosen", 1);
            OKBtn.SetActive(true);
            AdBtn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("PowerupChoosen", 1);
            OKBtn.SetActive(false);
            AdBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern as Powerup1, but keyed on SlowmoPowerupCount.
    /// </summary>
    public void Powerup2()
    {
        if (PlayerPrefs.GetInt("SlowmoPowerupCount") > 0)
        {
            PlayerPrefs.SetInt("PowerupChoosen", 2);
            OKBtn.SetActive(true);
            AdBtn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("PowerupChoosen", 2);
            OKBtn.SetActive(false);
            AdBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern, but keyed on XtraForcePowerupCount.
    /// </summary>
    public void Powerup3()
    {
        if (PlayerPrefs.GetInt("XtraForcePowerupCount") > 0)
        {
            PlayerPrefs.SetInt("PowerupChoosen", 3);
            OKBtn.SetActive(true);
            AdBtn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("PowerupChoosen", 3);
            OKBtn.SetActive(false);
            AdBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Powerups 4 and 5 read count keys named 4PowerupCount and 5PowerupCount.
    /// </summary>
    public void Powerup4()
    {
        if (PlayerPrefs.GetInt("4PowerupCount") > 0)
        {
            PlayerPrefs.SetInt("PowerupChoosen", 4);
            OKBtn.SetActive(true);
            AdBtn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("PowerupChoosen", 4);
            OKBtn.SetActive(false);
            AdBtn.SetActive(true);
        }
    }

    public void Powerup5()
    {
        if (PlayerPrefs.GetInt("5PowerupCount") > 0)
        {
            PlayerPrefs.SetInt("PowerupChoosen", 5);
            OKBtn.SetActive(true);
            AdBtn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("PowerupChoosen", 5);
            OKBtn.SetActive(false);
            AdBtn.SetActive(true);
        }
    }

    public void Main()
    {
    }
}
