/*
 * Drives a story screen from saved PlayerPrefs progress. On start it grants one gem and activates
 * the story scene object that matches the saved counters, and its public methods advance those
 * counters and load the "LevelGenerator1" scene. Scenes 1–4 are chosen by "StoryItemNum" values
 * 0–3 and scenes 5–12 by "StoryLineStoryNumber" values 4–11. Every check is a separate if, so both
 * keys can activate objects at once. Only scene 1 turns AgentGo on, and every other match turns it
 * off.
 */
using UnityEngine;

[System.Serializable]
public class LevelStoryManager : MonoBehaviour {
	
	public GameObject Storyline1Scene;
	public GameObject Storyline2Scene;
	public GameObject Storyline3Scene;
	public GameObject Storyline4Scene;
	public GameObject Storyline5Scene;
	public GameObject Storyline6Scene;
	public GameObject Storyline7Scene;
	public GameObject Storyline8Scene;
	public GameObject Storyline9Scene;
	public GameObject Storyline10Scene;
	public GameObject Storyline11Scene;
	public GameObject Storyline12Scene;
	
	public int StoryLineNum;
	
	public GameObject AgentGo;
	
	public GameObject LoadingText;
	
	public void Start () {
		
		// Runs on every start of this component, so each visit adds one gem; GetInt yields 0 for a
		// key never saved, so the first visit stores 1.
		PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + 1);
		
		if (PlayerPrefs.GetInt("StoryItemNum") == 0) {
			Storyline1Scene.active = true;
			AgentGo.active = true;
		}
		
		if (PlayerPrefs.GetInt("StoryItemNum") == 1) {
			Storyline2Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryItemNum") == 2) {
			Storyline3Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryItemNum") == 3) {
			Storyline4Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 4) {
			Storyline5Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 5) {
			Storyline6Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 6) {
			Storyline7Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 7) {
			Storyline8Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 8) {
			Storyline9Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 9) {
			Storyline10Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 10) {
			Storyline11Scene.active = true;
			AgentGo.active = false;
		}
		
		if (PlayerPrefs.GetInt("StoryLineStoryNumber") == 11) {
			Storyline12Scene.active = true;
			AgentGo.active = false;
		}
		
		
	}
	
	public void Update () {
		
	}
	
	/// <summary>
	/// Records this object's StoryLineNum, bumps both progress counters by one and loads the
	/// generator scene; the statements after LoadLevel still run within this call.
	/// </summary>
	public void StartMission () {
		
		PlayerPrefs.SetInt("StoryLine", StoryLineNum);
		
		PlayerPrefs.SetInt("StoryLineStoryNumber", PlayerPrefs.GetInt("StoryLineStoryNumber") + 1);
		
		Application.LoadLevel("LevelGenerator1");
		
		LoadingText.active = true;
		
		PlayerPrefs.SetInt("StoryItemNum", PlayerPrefs.GetInt("StoryItemNum") + 1);
	}
	
	public void exitNow () {
		Application.LoadLevel("LevelGenerator1");
		
	}
	
	public void IntroLevel () {	
		PlayerPrefs.SetInt("LevelIntro", 1);
	}
	
	public void Main () {
		
	}
}
