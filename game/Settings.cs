/*
 * Saves player settings to PlayerPrefs from UI handlers and applies some of them at once.
 * Anti-aliasing is applied through QualitySettings, and TurnMusicOnInScene plays or pauses the
 * main camera's AudioSource according to MusicOn.
 */
using UnityEngine;

[System.Serializable] 

public class Settings : MonoBehaviour
{
    public Settings()
    {
    }

    public void Update()
    {
    }

    public void AntialisingHigh()
    {
        QualitySettings.antiAliasing = 4;
        PlayerPrefs.SetInt("AntiAliasingSetting", 8);
    }

    public void AntialisingMedium()
    {
        QualitySettings.antiAliasing = 2;
        PlayerPrefs.SetInt("AntiAliasingSetting", 4);
    }

    public void AntialisingLow()
    {
        QualitySettings.antiAliasing = 0;
        PlayerPrefs.SetInt("AntiAliasingSetting", 2);
    }

    public void EffectsOff()
    {
        PlayerPrefs.SetInt("EffectsOn", 0);
    }

    public void EffectsOn()
    {
        PlayerPrefs.SetInt("EffectsOn", 1);
    }

    public void ColorAdjOff()
    {
        PlayerPrefs.SetInt("ColorAdjOn", 0);
    }

    public void ColorAdjOn()
    {
        PlayerPrefs.SetInt("ColorAdjOn", 1);
    }

    /// <summary>
    /// Sound uses the inverse convention: 1 means off and 0 means on, which is the value the
    /// pickups test before playing a sound.
    /// </summary>
    public void SoundOff()
    {
        PlayerPrefs.SetInt("SoundOn", 1);
    }

    public void SoundOn()
    {
        PlayerPrefs.SetInt("SoundOn", 0);
    }

    public void MusicOff()
    {
        PlayerPrefs.SetInt("MusicOn", 0);
    }

    public void MusicOn()
    {
        PlayerPrefs.SetInt("MusicOn", 1);
    }

    public void ResetAll()
    {
        // DeleteAll clears every saved key, including gems, points and level unlocks, which all
        // read as 0 afterwards.
        PlayerPrefs.DeleteAll();
    }

    public void TurnMusicOnInScene()
    {
        // Camera.main finds the camera tagged MainCamera, and that camera must carry an
        // AudioSource.
        Camera camera = Camera.main;
        if (PlayerPrefs.GetInt("MusicOn") == 1)
        {
            camera.GetComponent<AudioSource>().Play();
        }
        else
        {
            camera.GetComponent<AudioSource>().Pause();
        }
    }

    public void Main()
    {
    }
}
