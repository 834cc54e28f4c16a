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

    /// <summary>
    /// Keeps the gem on z 0 every frame.
    /// </summary>
    public void Update()
    {
        int num = 0;
        Vector3 position = this.transform.position;
        float z;
        position.z = (z = (float)num);
        Vector3 position2;
        this.transform.position = (position2 = position);
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Player")
        {
            Destroy(this.gameObject);
            // Gems are the revive currency spent by SaveMeWithCoins; doubling does not apply.
            PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + 1);
            if (PlayerPrefs.GetInt("SoundOn") == 0)
            {
                GameObject gameObject = null;
                gameObject = GameObject.Find("AudioCoins");
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
    }

    public void Main()
    {
    }
}
