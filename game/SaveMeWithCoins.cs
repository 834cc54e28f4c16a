/*
 * Lets the player continue after game over by spending gems. Update shows ThisBtn only while the
 * saved Gems count is above 0, and SaveMe resumes time, hides GameOver and spends one gem.
 */
using UnityEngine;


[System.Serializable] 

public class SaveMeWithCoins : MonoBehaviour
{
    public GameObject GameOver;

    public GameObject ThisBtn;
    
    public SaveMeWithCoins()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("Gems") > 0)
        {
            this.ThisBtn.SetActive(true);
        }
        else
        {
            this.ThisBtn.SetActive(false);
        }
    }

    public void SaveMe()
    {
        Time.timeScale = 1;
        // 0.02 is Unity's default fixed timestep, so this restores normal physics timing.
        Time.fixedDeltaTime = 0.02f;
        this.GameOver.SetActive(false);
        PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") - 1);
    }

    public void Main()
    {
    }
}
