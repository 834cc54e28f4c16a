/*
 * Shows the saved coin and gem totals from PlayerPrefs every frame, and sets the level label once
 * when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class DisplayPoints : MonoBehaviour {

    public Text mytext;
    public Text gemsCount;

    public TextMesh levelinsicator;

    void Start ()
    {
        // The counter starts at 0 and is shown from 1.
        levelinsicator.text = "Level " + (PlayerPrefs.GetInt("LevelCounterNum") + 1);
    }

	void Update ()
    {
        mytext.text = "Coins: " + PlayerPrefs.GetInt("Points");
        // Gems appear as the bare number, with no label.
        gemsCount.text = "" + PlayerPrefs.GetInt("Gems") + "";
    }
}
