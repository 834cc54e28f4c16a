/*
 * When an object named "Player" hits this pickup, it destroys itself, adds its value to the saved
 * "Points" and "CoinsAlltime" totals, and plays "AudioCoins" when sound is on; unlike the blue
 * pickup, it does not pin itself to z 0.
 */
using UnityEngine;

[System.Serializable] 

public class pointsRed : MonoBehaviour
{
    public pointsRed()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Player")
        {
            Destroy(this.gameObject);
            Debug.Log(PlayerPrefs.GetInt("Points"));
            // Worth 10 points, 20 with double coins; "CoinsAlltime" rises by the same.
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
            PlayerPrefs.SetInt("CoinsAlltime", PlayerPrefs.GetInt("CoinsAlltime") + 10);

            if (PlayerPrefs.GetInt("DoubleCoinsActive") == 1)
            {
                PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
                PlayerPrefs.SetInt("CoinsAlltime", PlayerPrefs.GetInt("CoinsAlltime") + 10);
            }

            // "SoundOn" 0 means sound is on, and the sound plays on every pickup.
            if (PlayerPrefs.GetInt("SoundOn") == 0)
            {
                GameObject.Find("AudioCoins").GetComponent<AudioSource>().Play();
            }
        }
    }

    public void Main()
    {
    }
}
