/*
 * Translates the menu labels into German when the device language is German. These include the
 * main menu, store, customization, settings, reset confirmation and video-recording labels. Start
 * runs Change once, and every other system language keeps the texts set in the scene. The class
 * holds only UI Text references filled in the Inspector and keeps no state of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLanguageMenu : MonoBehaviour
{
	public Text StartGame;
	public Text Store;
	public Text Settings;
	public Text Loading;

	public Text LoginWithFacebook;
	public Text InviteFacebook;
	public Text NeedGemsCoins;
	public Text RemoveAds;
	public Text InviteFB;

	public Text IAPViitShop;
	public Text IAPAdsShop;

	public Text MissionCenter;
	public Text Coins;
	public Text GetMoreCoins;
	public Text FindThePizza;

	public Text Agents;
	public Text Store2;
	public Text Glasses;
	public Text Hair;
	public Text Eyebrows;
	public Text Beard;
	public Text Back;
	public Text BuyPowerupPrice;

	public Text NoCoinsScreen1;
	public Text NoCoinsScreen2;
	public Text NoCoinsScreenEarn;

	public Text EarnedCoinsFromAd;
	public Text NoAdsAvailable;
	public Text NoAdsAvailable2;
	public Text AdSkipped1;
	public Text AdSkipped2;
	public Text Quality;
	public Text More;
	public Text About;
	public Text SettingsMain;
	public Text DevBy;
	public Text Reset;
	public Text SoundOn;
	public Text MusicOn;
	public Text Effects;
	public Text ColorAdj;
	public Text ResetBtn;
	public Text ResetBtn2;
	public Text Contact;
	public Text GetExtraCoinsShop;


	/// <summary>
	/// These are separate from Back: Change gives Back the capitalised "Zurück" and back the
	/// lower-case "zurück".
	/// </summary>
	public Text back;
	public Text next;
	public Text NoAds;
	public Text ResetHeader;
	public Text ResetTxt;
	public Text ResetBtnDeleteAll;

	public Text ShareTxt;
	public Text ShareBtn;

	public Text ViewTxt;
	public Text ViewBtn;
	public Text RecordGameTxt;
	public Text WatchBtn;
	public Text RecordBtn;
	public Text StartRecTxt;
	public Text StopRecTxt;
	public Text OPenEveryplay;
	public Text ReordGameTitle;
	public Text EveryplayDescription;


	void Start ()
	{
		Change ();
	}

	void Update ()
	{
	
	}

	public void Change()
	{
		// Application.systemLanguage reports the device's operating-system language. German is the
		// only case handled.
		if (Application.systemLanguage == SystemLanguage.German) 
		{	
			StartGame.text = "Spiel Starten";
			Store.text = "Laden";
			Settings.text = "Einstellungen";
			Loading.text = "Lade...";
			LoginWithFacebook.text = "mit Facebook anmelden";
			InviteFacebook.text = "lade deine Facebook Freunde ein";
			NeedGemsCoins.text = "brauchst du mehr Coins?";
			RemoveAds.text = "werbung entfernen";
			InviteFB.text = "einladen";
			IAPViitShop.text = "Zum Shop";
			IAPAdsShop.text = "werbung entfernen";
			MissionCenter.text = "MISSIONS ZENTRUM";
			GetMoreCoins.text = "+ mehr Coins erhalten";
			FindThePizza.text = "finde die pizza";
			Agents.text = "Agenten";
			// Store2 gets the upper-case form of Store's text. MissionCenter here is upper case,
			// while SetLanguageGame gives its MissionCenter the lower-case form.
			Store2.text = "LADEN";
			Glasses.text = "Brille";
			Hair.text = "Haare";
			Eyebrows.text = "Augenbraun";
			Beard.text = "Bart";
			Back.text = "Zurück";
			// The amounts in these strings (25 coins for a powerup, 75 coins for a video) are
			// fixed text and are not read from any value.
			BuyPowerupPrice.text = "Dieses Powerup für 25 Coins kaufen?";
			NoCoinsScreen1.text = "Du hast zu wenig Coins";
			NoCoinsScreen2.text = "Du kannst 75 extra coins verdienen indem du ein Video schaust";
			NoCoinsScreenEarn.text = "anschauen";
			EarnedCoinsFromAd.text = "Du hast gerade 75 Coins verdient";
			NoAdsAvailable.text = "Zurzeit sind keine Videos vorhanden";
			NoAdsAvailable2.text = "Komm später wieder";
			AdSkipped1.text = "Es gab einen Fehler";
			AdSkipped2.text = "Vielleicht hast du das Video nicht zu Ende geschaut.";
			Quality.text = "Qualität";
			More.text = "Mehr";
			About.text = "Info";
			SettingsMain.text = "Einstellungen";
			DevBy.text = "Entwickelt von \n Max Beispiel in Musterstadt, Germany.";
			Reset.text = "Zurücksetzen";
			SoundOn.text = "Ton Effekte";
			MusicOn.text = "Musik";
			Effects.text = "Effekte";
			ColorAdj.text = "Farbanpassung";
			ResetBtn.text = "Zurücksetzen";
			ResetBtn2.text = "Jetzt Zurücksetzen";
			Contact.text = "Kontakt: support@studio.example";
			GetExtraCoinsShop.text = "Kaufe kostenpflichtig mehr Coins oder Gems";
			back.text = "zurück";
			next.text = "nächste";
			NoAds.text = "keine Werbung";
			// These are the header, body and button of the reset confirmation. The body warns that
			// coins, gems, characters and story progress will all be deleted.
			ResetHeader.text = "Alle Spieldaten löschen?";
			ResetTxt.text = "Alles wird gelöscht. Coins, Gems, Charaktere, Storyfortschritt und mehr.";
			ResetBtnDeleteAll.text = "Löschen";
			// ShareTxt, ShareBtn, ViewTxt and ViewBtn receive the same German strings as the
			// fields of the same names in SetLanguageGame. A wording change belongs in both
			// classes.
			ShareTxt.text = "Teile dein Werk";
			ShareBtn.text = "Teilen";
			ViewTxt.text = "Aufnahme anschauen";
			ViewBtn.text = "Anschauen";
			RecordGameTxt.text = "Nehme eigene Agent Go! Videos auf";
			WatchBtn.text = "Videos ansehen";
			RecordBtn.text = "Aufnehmen";
			StartRecTxt.text = "Aufnehme Starten";
			StopRecTxt.text = "Aufnehme Beenden";
			OPenEveryplay.text = "Everyplay öffnen";
			ReordGameTitle.text = "Spiel Aufnehmen";
			EveryplayDescription.text = "Nehme das Spiel auf und teile es mit Freunden auf YouTube, Facebook und auf Everyplay";
		}
	}
}
