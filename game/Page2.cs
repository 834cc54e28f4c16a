/*
 * Draws a level-select page with immediate-mode GUI: a next button and a previous button along the
 * bottom, and a 3 by 2 grid of level buttons. Every OnGUI call lays the buttons out again from the
 * current screen size, so they rescale with the window. Slots two to six depend on the Level6 to
 * Level10 flags that Win writes when a level is finished. A slot shows its unlocked style when its
 * flag is 1 and its _2 style when the flag is 0.
 */
using UnityEngine;


[System.Serializable] 

public class Page2 : MonoBehaviour
{
    /// <summary>
    /// Each style ending in _2 is the locked look of the playBtn slot with the same name.
    /// </summary>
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
    
    public Page2()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnGUI()
    {
        // Screen sizes are ints, so the divisions truncate. At 1920×1080 this button is 135 px
        // square, placed at (1740, 900).
        if (GUI.Button(new Rect(Screen.width - Screen.height / 6, Screen.height - Screen.height / 6, Screen.height / 8, Screen.height / 8), string.Empty, NextBtn))
        {
        }
        if (GUI.Button(new Rect(0 + Screen.width / 36, Screen.height - Screen.height / 6, Screen.height / 8, Screen.height / 8), string.Empty, PrevBtn))
        {
            Application.LoadLevel(1);
        }

        // Grid cells are Screen.height/8*2 px square and centred on a quarter, half or three
        // quarters of the width. At 1920×1080 this cell is 270 px at (345, 216), and the second
        // row starts at height/1.8 = 600.
        if (GUI.Button(new Rect(Screen.width / 4 - Screen.height / 8, Screen.height / 5, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn))
        {
            Application.LoadLevel(10);
        }

        // The flag test comes first, so GUI.Button is neither drawn nor clickable unless the flag
        // is 1. An unsaved flag reads 0, so the locked style below is shown instead, and any other
        // value shows neither style.
        if (PlayerPrefs.GetInt("Level6") == 1 && GUI.Button(new Rect(Screen.width / 2 - Screen.height / 8, Screen.height / 5, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn2))
        {
            Application.LoadLevel(11);
        }

        if (PlayerPrefs.GetInt("Level7") == 1 && GUI.Button(new Rect(Screen.width / 4 * 3 - Screen.height / 8, Screen.height / 5, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn3))
        {
            Application.LoadLevel(12);
        }

        if (PlayerPrefs.GetInt("Level8") == 1 && GUI.Button(new Rect(Screen.width / 4 - Screen.height / 8, Screen.height / 1.8f, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn4))
        {
            Application.LoadLevel(13);
        }

        if (PlayerPrefs.GetInt("Level9") == 1 && GUI.Button(new Rect(Screen.width / 2 - Screen.height / 8, Screen.height / 1.8f, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn5))
        {
            Application.LoadLevel(14);
        }

        if (PlayerPrefs.GetInt("Level10") == 1 && GUI.Button(new Rect(Screen.width / 4 * 3 - Screen.height / 8, Screen.height / 1.8f, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn6))
        {
        }

        if (PlayerPrefs.GetInt("Level6") == 0 && GUI.Button(new Rect(Screen.width / 2 - Screen.height / 8, Screen.height / 5, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn2_2))
        {
        }

        if (PlayerPrefs.GetInt("Level7") == 0 && GUI.Button(new Rect(Screen.width / 4 * 3 - Screen.height / 8, Screen.height / 5, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn3_2))
        {
        }

        if (PlayerPrefs.GetInt("Level8") == 0 && GUI.Button(new Rect(Screen.width / 4 - Screen.height / 8, Screen.height / 1.8f, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn4_2))
        {
        }

        if (PlayerPrefs.GetInt("Level9") == 0 && GUI.Button(new Rect(Screen.width / 2 - Screen.height / 8, Screen.height / 1.8f, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn5_2))
        {
        }

        if (PlayerPrefs.GetInt("Level10") == 0 && GUI.Button(new Rect(Screen.width / 4 * 3 - Screen.height / 8, Screen.height / 1.8f, Screen.height / 8 * 2, Screen.height / 8 * 2), string.Empty, playBtn6_2))
        {
        }

    }

    public void Main()
    {
    }
}
