/*
 * Keeps a settings menu's buttons in step with the stored options: every frame it reads the saved
 * values from PlayerPrefs and colors the button for the chosen option with colorSet and its
 * alternatives with colorBasic. Each option is read on its own, so a value saved elsewhere shows
 * on the next frame without any call into this class.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Marks the chosen setting buttons with colorSet and the others with colorBasic, every frame.
/// </summary>
public class LoadSetSettings : MonoBehaviour {

    /// <summary>
    /// The three anti-aliasing buttons match the stored values 8, 4 and 2; each referenced button
    /// needs an Image component, which Update fetches every frame.
    /// </summary>
    public GameObject AntiAliasingSetting8;
    public GameObject AntiAliasingSetting4;
    public GameObject AntiAliasingSetting2;

    public GameObject EffectOn;
    public GameObject EffectOff;

    public GameObject ColorAdjOn;
    public GameObject ColorAdjOff;

    public GameObject SoundOn;
    public GameObject SoundOff;

    public GameObject MusicOn;
    public GameObject MusicOff;

    /// <summary>
    /// These defaults apply only until values set in the Inspector replace them.
    /// </summary>
    public Color colorBasic = new Color(0.5f, 0.7f, 0.9f);
    public Color colorSet = new Color(0.2f, 0.3f, 0.4f);

    void Start () {
		
	}
	
	void Update () {

        //AntiAliasingSettings
        if (PlayerPrefs.GetInt("AntiAliasingSetting") == 8)
        {
            AntiAliasingSetting8.GetComponent<Image>().color = colorSet;
        }
        else
        {
            AntiAliasingSetting8.GetComponent<Image>().color = colorBasic;
        }

        if (PlayerPrefs.GetInt("AntiAliasingSetting") == 4)
        {
            AntiAliasingSetting4.GetComponent<Image>().color = colorSet;
        }
        else
        {
            AntiAliasingSetting4.GetComponent<Image>().color = colorBasic;
        }

        // Any other stored value, including 0 when the key was never set, leaves all three
        // anti-aliasing buttons in colorBasic.
        if (PlayerPrefs.GetInt("AntiAliasingSetting") == 2)
        {
            AntiAliasingSetting2.GetComponent<Image>().color = colorSet;
        }
        else
        {
            AntiAliasingSetting2.GetComponent<Image>().color = colorBasic;
        }
        //AntiAliasingSettings


        //ColorSettings
        if (PlayerPrefs.GetInt("EffectsOn") == 1)
        {

            EffectOff.GetComponent<Image>().color = colorBasic;
            EffectOn.GetComponent<Image>().color = colorSet;
        }
        else
        {
            EffectOff.GetComponent<Image>().color = colorSet;
            EffectOn.GetComponent<Image>().color = colorBasic;
        }


        if(PlayerPrefs.GetInt("ColorAdjOn") == 1)
        {
            ColorAdjOn.GetComponent<Image>().color = colorSet;
            ColorAdjOff.GetComponent<Image>().color = colorBasic;
        }
        else
        {
            ColorAdjOff.GetComponent<Image>().color = colorSet;
            ColorAdjOn.GetComponent<Image>().color = colorBasic;

        }



        //Audio Settings
        if(PlayerPrefs.GetInt("SoundOn") == 0)
        {
            // Unlike the other options, a stored 0, also the value of an unset key, marks the
            // SoundOn button as chosen; any other value marks SoundOff.
            SoundOn.GetComponent<Image>().color = colorSet;
            SoundOff.GetComponent<Image>().color = colorBasic;
        }
        else
        {
            SoundOff.GetComponent<Image>().color = colorSet;
            SoundOn.GetComponent<Image>().color = colorBasic;
        }

        if (PlayerPrefs.GetInt("MusicOn") == 1)
        {
             MusicOn.GetComponent<Image>().color = colorSet;
             MusicOff.GetComponent<Image>().color = colorBasic;
         }
         else
         {
             MusicOff.GetComponent<Image>().color = colorSet;
             MusicOn.GetComponent<Image>().color = colorBasic;
         }

    }
}
