/*
 * On any collision, activates the Blox object and, when sound is on, plays the AudioRedBoxExplode
 * sound at most once per component.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionBlox : MonoBehaviour
{
    public GameObject Blox;

    public int AlreadyPlayed = 0;

    public void Start()
    {

    }

    public void Update()
    {

    }

    public void OnCollisionEnter(Collision collision)
    {
        // Blox converts to true through Unity's object-existence check when it exists, so this
        // call activates it.
        Blox.SetActive(Blox);

        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            GameObject audioObject = GameObject.Find("AudioRedBoxExplode");
            // AlreadyPlayed is checked only while sound is on, so a collision with sound off does
            // not use up the single play.
            if (this.AlreadyPlayed == 1)
            {
                return;
            }
            audioObject.GetComponent<AudioSource>().Play();
            this.AlreadyPlayed = 1;
        }
    }

    public void Main()
    {
    }
}
