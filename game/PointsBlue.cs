/*
 * Keeps a pickup on the z 0 plane. When an object named "Player" hits it, the pickup removes
 * itself, adds its value to the saved "Points" and "CoinsAlltime" totals, and plays the shared
 * coin sound; all of its state lives in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable] 

public class PointsBlue : MonoBehaviour
{
    public PointsBlue()
    {
    }

    public void Start()
    {
    }

    /// <summary>
    /// Holds the pickup on z 0.
    /// </summary>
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
            Destroy(this.gameObject);
            // Logs the total from before this pickup is counted.
            Debug.Log(PlayerPrefs.GetInt("Points"));
            // Worth 5 points, 10 with double coins, also added to "CoinsAlltime".
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 5);
            PlayerPrefs.SetInt("CoinsAlltime", PlayerPrefs.GetInt("CoinsAlltime") + 5);
            // The bonus is a second addition on top of the first, e.g. Points 20 becomes 25, then
            // 30.
            if (PlayerPrefs.GetInt("DoubleCoinsActive") == 1)
            {
                PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 5);
                PlayerPrefs.SetInt("CoinsAlltime", PlayerPrefs.GetInt("CoinsAlltime") + 5);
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
