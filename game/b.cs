/*
 * Makes a coin that stays on the z = 0 plane. When the object named Player hits it, the coin
 * removes itself and adds 2 to both Points and CoinsAlltime, or 4 when DoubleCoinsActive is 1. If
 * sound is on, it also plays AudioCoins.
 */
using UnityEngine;


[System.Serializable] 

public class b : MonoBehaviour
{
    public b()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        Vector3 position = this.transform.position;
        position.z = 0;
        this.transform.position = position;
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Player")
        {
            // Destroy takes effect after the current frame, so the updates below still run.
            Destroy(this.gameObject);
            Debug.Log(PlayerPrefs.GetInt("Points"));
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 2);
            PlayerPrefs.SetInt("CoinsAlltime", PlayerPrefs.GetInt("CoinsAlltime") + 2);
            // The bonus is a second +2, so Points 10 becomes 14.
            if (PlayerPrefs.GetInt("DoubleCoinsActive") == 1)
            {
                PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 2);
                PlayerPrefs.SetInt("CoinsAlltime", PlayerPrefs.GetInt("CoinsAlltime") + 2);
            }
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
