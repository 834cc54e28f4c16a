/*
 * Button callbacks store MusicOn as 1 or 0. Each frame, a value of 0 activates SoundOn, and any
 * other value activates SounfOff.
 */
using UnityEngine;

public class TurnSoundOnOff : MonoBehaviour {

    public GameObject SoundOn;
    public GameObject SounfOff;

    void Start()
    {
        
    }

    void Update()
    {
        if(PlayerPrefs.GetInt("MusicOn") == 0)
        {
            SoundOn.SetActive(true);
        }
        else
        {
            SounfOff.SetActive(true);
        }
    }

    public void MusicOff()
    {
        PlayerPrefs.SetInt("MusicOn", 0);
    }

    public void MusicOn()
    {
        PlayerPrefs.SetInt("MusicOn", 1);
    }

}
