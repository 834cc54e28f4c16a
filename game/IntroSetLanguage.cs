/*
 * Translates the intro tutorial scene into German and stops game time while the scene is shown.
 * Start applies the texts through Change and then sets the time scale to 0. Change rewrites the
 * thirteen TextMesh labels and eight UI Text labels, but only when the device language is German.
 * For every other language the texts set in the scene stay as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroSetLanguage : MonoBehaviour
{
	public TextMesh Element1;
	public TextMesh Element2;
	public TextMesh Element3;
	public TextMesh Element4;
	public TextMesh Element5;
	public TextMesh Element6;
	public TextMesh Element7;
	public TextMesh Element8;
	public TextMesh Element9;
	public TextMesh Element10;
	public TextMesh Element11;
	public TextMesh Element12;
	public TextMesh Element13;
	public Text ButtonSlowMo;
	public Text ButtonNormal;
	public Text StartTutorial;
	public Text ChangeTutSpeed;
	public Text StartGame;
	public Text ReplayTutorial;
	public Text ORTxt;
	public Text Skip;

	void Start ()
	{
		Change ();
		// With a time scale of 0, scaled time and physics stand still until the scale is changed.
		// The fixed step is scaled by the same factor, which here gives 0.02 * 0 = 0.
		Time.timeScale = 0;
		Time.fixedDeltaTime  = 0.02F * Time.timeScale;
	}

	void Update ()
	{
	
	}


	public void Change()
	{
		// The fields are assigned in order. If one is unassigned, it throws and every label after
		// it keeps its scene text.
		if (Application.systemLanguage == SystemLanguage.German) 
		{	
			Element1.text = "Agent Go bewegt sich immer nach rechts";
			Element2.text = "mit einer konstanten Kraft...";
			Element3.text = "Sammle \nCoins";
			Element4.text = "Tippe auf den Bildschirm \n um zu springen.";
			Element5.text = "Nutze die Kraft und schau was passiert \n (Der blaue Knopf unten links)";
			Element6.text = "Du hast aber auch Feinde";
			Element7.text = "Feinde";
			Element8.text = "Sammle diese Boxen \n um die Story zu \n starten";
			Element9.text = "Erreiche höhere Level und \n schalte Elemente frei";
			Element10.text = "Nutze Coins um Agent Go im \n Laden anzupassen";
			Element11.text = "Hinter dem Knopf verstecken \n sich Powerups";
			Element12.text = "Du hast es geschafft";
			Element13.text = "Mission Start";
			ButtonSlowMo.text = "Slowmotion";
			ButtonNormal.text = "Normale geschw.";
			StartTutorial.text = "Tutorial beginnen";
			ChangeTutSpeed.text = "Geschwindigkeit des Tutorials verändern";
			StartGame.text = "Spiel Starten";
			ReplayTutorial.text = "Tutorial wiederholen";
			ORTxt.text = "oder";
			Skip.text = "Überspringen";
		}
	}
}
