/*
 * On any collision, activates RedDouble and, when sound is on, plays the AudioRedBoxGrow sound at
 * most once per component, in the same way as ExplosionBlox.
 */
using UnityEngine;


[System.Serializable] 

public class explode : MonoBehaviour
{
    public GameObject RedDouble;

    public int AlreadyPlayed;

    public AudioClip aCubeOnSlot;
    
    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(Collision collision)
    {
        // RedDouble converts to true when it exists, so this call sets it active.
        RedDouble.SetActive(RedDouble);
        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            GameObject audioObject = GameObject.Find("AudioRedBoxGrow");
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
