/*
 * Translates the in-game screen labels into German when the device language is German. These
 * include the continue and retry buttons, the save-me, ad-reward and error messages, and the share
 * and recording prompts. Start calls Change once. For any other system language nothing changes,
 * and the texts set in the scene remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLanguageGame : MonoBehaviour
{
	public Text Continue;
	public Text Retry;
	public Text Home;
	public Text FindPizza;
	public Text TryAgain;
	public Text MissionCenter;
	public Text SaveMe;
	public Text NextLevel1;

	public Text WatchAdBtn;
	public Text SuccessEarned;
	public Text NoAds;
	public Text Error;
	public Text ErrorExpl;
	public Text Share;
	public Text NoShare;
	public Text ShareToFBText;

	/// <summary>
	/// Share2, NoShare2 and ShareToFBText2 receive exactly the same strings as Share, NoShare and
	/// ShareToFBText.
	/// </summary>
	public Text Share2;
	public Text NoShare2;
	public Text ShareToFBText2;

	public Text SaveMeTitle;
	public Text SaveMeGem;
	public Text SaveMeWatchAd;

	public Text ShareTxt;
	public Text ShareBtn;

	public Text ViewTxt;
	public Text ViewBtn;


	void Start ()
	{
		Change ();
	}

	void Update ()
	{
	
	}

	public void Change()
	{
		// The device language is read on every call, so calling Change again gives the same
		// result. Each field must be assigned; one that is not throws and skips the remaining
		// assignments.
		if (Application.systemLanguage == SystemLanguage.German) 
		{	
			Continue.text = "fortsetzen";
			Retry.text = "nochmal";
			Home.text = "home";
			FindPizza.text = "finde die Pizza";
			TryAgain.text = "nochmal versuchen";
			MissionCenter.text = "missions zentrum";
			SaveMe.text = "rette mich";
			NextLevel1.text = "Auf zum nächsten Level";
			WatchAdBtn.text = "schaue ein Video um das Powerup zu erhalten";
			SuccessEarned.text = "du hast gerade ein Powerup verdient";
			NoAds.text = "leider gibt es aktuell keine videos";
			Error.text = "es gab einen Fehler";
			ErrorExpl.text = "Du hast das Video vielleicht unterbrochen bevor es zu Ende war";
			Share.text = "Teilen";
			NoShare.text = "Nee";
			ShareToFBText.text = "Teile den Highscore auf Facebook";
			Share2.text = "Teilen";
			NoShare2.text = "Nee";
			ShareToFBText2.text = "Teile den Highscore auf Facebook";
			SaveMeTitle.text = "rette mich!";
			SaveMeGem.text = "Mit einem Gem retten";
			SaveMeWatchAd.text = "Video schauen um zu retten";
			ShareTxt.text = "Teile dein Werk";
			ShareBtn.text = "Teilen";
			ViewTxt.text = "Aufnahme anschauen";
			ViewBtn.text = "Anschauen";
		}
	}
}
