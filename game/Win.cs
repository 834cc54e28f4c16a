/*
 * Ends a level on any collision. It unlocks Level<LevelNumber>, saves LevelToLoad as LevelNumber +
 * 3 and records the blue key if it was collected, then loads scene index 3.
 */
using UnityEngine;

[System.Serializable]
public class Win : MonoBehaviour
{
    public int LevelNumber;

    public Win()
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
        Debug.Log("Message");
        Destroy(this.gameObject, 3);
        // For example, LevelNumber 6 writes Level6 = 1, which unlocks a slot on Page2.
        PlayerPrefs.SetInt("Level" + LevelNumber, 1);
        PlayerPrefs.SetInt("LevelToLoad", LevelNumber + 3);
        PlayerPrefs.SetInt("NextCheck", 1);
        PlayerPrefs.SetString("Message", "you made it");
        if (PlayerPrefs.GetInt("BlueKeyCollected") == 1)
        {
            PlayerPrefs.SetInt("KeyBlue" + LevelNumber, 1);
        }
        Application.LoadLevel(3);
    }

    public void Main()
    {
    }
}
