/*
 * Makes a gem pickup that stays on the z = 0 plane. When the object named Player hits it, the gem
 * removes itself, adds one to the saved Gems count and, if sound is on, plays the AudioCoins
 * sound.
 */
using UnityEngine;

[System.Serializable]
public class CollectGems : MonoBehaviour
{
    public CollectGems()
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
            // Destroy takes effect after the current frame, so the lines below still run.
            Destroy(this.gameObject);
            PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + 1);
            // A SoundOn value of 0 means sound is on, which is the value Settings.SoundOn writes.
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
