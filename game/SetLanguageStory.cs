/*
 * Translates the story-mode mission texts into German when the device language is German. Start
 * calls Change once, and other system languages keep the scene's texts. Each End field holds one
 * line for a mission stage, and most stages also have a second line in the matching field ending
 * in 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLanguageStory : MonoBehaviour
{
	public Text GemsInfo;
	public Text PrepareMission;

	public Text EndComputer;
	public Text EndMission;
	public Text EndPrison;
	public Text EndChinaMan;
	public Text EndNinja;
	public Text EndNinjaFirst;
	public Text EndSprayer;
	public Text EndClub;
	public Text EndIceVan;
	public Text EndIceClubFirst;
	public Text EndIceClub;
	public Text EndNinjaSec;
	public Text EndPeru;
	public Text EndEnd;

	/// <summary>
	/// Not every first-line field has a second-line partner: EndComputer, EndNinjaFirst and
	/// EndIceClubFirst have none.
	/// </summary>
	public Text EndMission2;
	public Text EndPrison2;
	public Text EndChinaMan2;
	public Text EndNinja2;
	public Text EndSprayer2;
	public Text EndClub2;
	public Text EndIceVan2;
	public Text EndIceClub2;
	public Text EndNinjaSec2;
	public Text EndPeru2;
	public Text EndEnd2;

	public Text FindNinjaGotDocsBack;
	public Text FindNinjaCheck;

	public Text EnterTemple;

	void Start ()
	{
		Change ();
	}

	void Update ()
	{
	
	}

	public void Change()
	{
		// The assignments run in order, so one unassigned field throws and leaves every later
		// label untranslated.
		if (Application.systemLanguage == SystemLanguage.German)
		{
			GemsInfo.text = "Für jede sub-Mission erhälst du ein Gem";
			PrepareMission.text = "Mission vorbereiten...";
			// The counts in these strings (4 note pieces, 6 and 7 fuel cans, 9 lollipops, 3 sushi
			// packs, 4 documents, 4 spray cans, 10 apples) are plain text. They are not taken from
			// any value, so they must be edited by hand if a count changes.
			EndComputer.text = "Finde 4 Teile von Agent Go's Passwortzettel";
			EndMission.text = "Sammle 6 Benzinkanister für das Auto";
			EndPrison.text = "Jeff möchte 9 Lollys für Informationen";
			EndChinaMan.text = "Finde 3 Packete Sushi";
			EndNinjaFirst.text = "Finde den Ninja und die Dokumente";
			EndNinja.text = "Der Ninja hat 4 Dokumente verloren";
			EndSprayer.text = "Finde 4 Spraydosen";
			EndClub.text = "Finde den Eiswagen";
			EndIceVan.text = "Der Eismann möchte 7 Benzinkanister";
			EndIceClubFirst.text = "Lauf und finde den Ninja";
			EndIceClub.text = "Du hast hunger. Finde 10 Äpfel.";
			EndNinjaSec.text = "Auf nach Peru mit dem Flugzeug";
			EndPeru.text = "Du hast die Pizza gefunden. Flieg zurück ins Museum";
			EndEnd.text = "Das Ende";
			EndMission2.text = "Was passierte...";
			EndPrison2.text = "Lass uns gehen";
			EndChinaMan2.text = "zurück im Gefängnis";
			EndNinja2.text = "Zurück im China-Laden";
			EndSprayer2.text = "Agent Go hat den Ninja verloren";
			EndClub2.text = "Cool, du hast alle 4 Spraydosen gefunden";
			EndIceVan2.text = "Lass uns gehen";
			EndIceClub2.text = "Cool, du hast alle 7 Benzinkanister gefunden";
			EndNinjaSec2.text = "Lecker 10 Äpfel";
			EndPeru2.text = "Schnell du musst das Flugzeug kriegen";
			EndEnd2.text = "Zurück in der Stadt";
			FindNinjaGotDocsBack.text = "Super, du hast die Dokumente";
			FindNinjaCheck.text = "Schauen wir was drin steht";
			EnterTemple.text = "Gehen wir in den Tempel";
		}
	}
}
