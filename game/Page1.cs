/*
 * Draws a level-select screen with immediate-mode GUI. It has a next button to scene 9, a button
 * that opens a web page, two level buttons that are always shown (scenes 2 and 4), and four more
 * slots controlled by the Level2 to Level5 preferences. Each slot shows a working button when its
 * key is 1 and an alternate-styled button with no action when it is 0.
 */
using UnityEngine;

public class Page1 : MonoBehaviour {
	
	public GUIStyle NextBtn;
	public GUIStyle PrevBtn;
	public GUIStyle playBtn;
	public GUIStyle playBtn2;
	public GUIStyle playBtn3;
	public GUIStyle playBtn4;
	public GUIStyle playBtn5;
	public GUIStyle playBtn6;
	
	public GUIStyle playBtn_2;
	public GUIStyle playBtn2_2;
	public GUIStyle playBtn3_2;
	public GUIStyle playBtn4_2;
	public GUIStyle playBtn5_2;
	public GUIStyle playBtn6_2;
	
	// Use this for initialization
	void  Start (){
		
	}
	
	// Update is called once per frame
	void  Update (){
		
	}
	
	/// <summary>
	/// Runs on every GUI event, so the PlayerPrefs checks repeat each time. Sizes come from
	/// Screen.height with integer division: on a 1920x1080 screen, Screen.height/8 is 135, so level
	/// buttons are 270 square, the first sits at x 480-135 = 345, y 216, and the second row sits at
	/// y 1080/1.8 = 600.
	/// </summary>
	void  OnGUI ()
	{
		// Bottom-right corner: on 1920x1080 this is x 1740, y 900, 135 square.
		if(GUI.Button(new Rect((Screen.width-Screen.height/6),(Screen.height-Screen.height/6),(Screen.height/8),(Screen.height/8)), "", NextBtn))
		{
			Application.LoadLevel(9);
		}
		
		if(GUI.Button(new Rect((0+Screen.width/36),(Screen.height-Screen.height/6),(Screen.height/8),(Screen.height/8)), "", PrevBtn))
		{
			Application.OpenURL("http://tortavo.com/");
		}
		
		if(GUI.Button(new Rect((Screen.width/4-Screen.height/8),(Screen.height/5),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn))
		{
	        Application.LoadLevel(2);
    	}
    	
    	if(GUI.Button(new Rect((Screen.width/2-Screen.height/8),(Screen.height/5),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn2))
		{
	        Application.LoadLevel(4);
    	}
    	
    	if(PlayerPrefs.GetInt("Level2")==1)
    	{
	    	if(GUI.Button(new Rect((Screen.width/4*3-Screen.height/8),(Screen.height/5),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn3))
			{
		        Application.LoadLevel(5);
	    	}
    	}
    	
    	if(PlayerPrefs.GetInt("Level3")==1)
    	{
	    	if(GUI.Button(new Rect((Screen.width/4-Screen.height/8),(Screen.height/1.8f),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn4))
			{
		        Application.LoadLevel(6);
	    	}
    	}
    	
    	if(PlayerPrefs.GetInt("Level4")==1)
    	{
	    	if(GUI.Button(new Rect((Screen.width/2-Screen.height/8),(Screen.height/1.8f),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn5))
			{
		        Application.LoadLevel(7);
	    	}
    	}
    	
    	if(PlayerPrefs.GetInt("Level5")==1)
    	{
	    	if(GUI.Button(new Rect((Screen.width/4*3-Screen.height/8),(Screen.height/1.8f),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn6))
			{
		        Application.LoadLevel(8);
	    	}
		}
		
		// A value of 0, which a never-set key also reads as, draws the same rectangle in the _2
		// style with no click action; a value other than 0 or 1 draws neither button.
		if(PlayerPrefs.GetInt("Level2")==0)
    	{
	    	if(GUI.Button(new Rect((Screen.width/4*3-Screen.height/8),(Screen.height/5),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn3_2))
			{
	    	}
    	}
    	
    	if(PlayerPrefs.GetInt("Level3")==0)
    	{
	    	if(GUI.Button(new Rect((Screen.width/4-Screen.height/8),(Screen.height/1.8f),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn4_2))
			{
	    	}
    	}
    	
    	if(PlayerPrefs.GetInt("Level4")==0)
    	{
	    	if(GUI.Button(new Rect((Screen.width/2-Screen.height/8),(Screen.height/1.8f),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn5_2))
			{
	    	}
    	}
    	
    	if(PlayerPrefs.GetInt("Level5")==0)
    	{
	    	if(GUI.Button(new Rect((Screen.width/4*3-Screen.height/8),(Screen.height/1.8f),(Screen.height/8)*2,(Screen.height/8)*2), "", playBtn6_2))
			{
	    	}
		}

		
	}
}
