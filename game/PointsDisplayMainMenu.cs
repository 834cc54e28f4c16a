/*
 * Rewrites the text every frame with the stored Points value, labelled as coins.
 */
using UnityEngine;
using UnityEngine.UI;


public class PointsDisplayMainMenu : MonoBehaviour {

    public Text mytext;

    void Start () {
		
	}
	
	void Update () {

        mytext.text = "Coins: " + PlayerPrefs.GetInt("Points");
       
    }
}
