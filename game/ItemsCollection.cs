/*
 * Shows one of thirteen story item sprites and counts its pickup. Start reads the saved
 * StoryItemNum once and sets Image to the matching sprite. When a collider tagged Player hits the
 * item, the item destroys itself and raises a per-item counter in PlayerPrefs. If sound is on, it
 * also plays the AudioKey sound once.
 */
using UnityEngine;


[System.Serializable] 

public class ItemsCollection : MonoBehaviour
{
    public Sprite Item0;
    public Sprite Item1;
    public Sprite Item2;
    public Sprite Item3;
    public Sprite Item4;
    public Sprite Item5;
    public Sprite Item6;
    public Sprite Item7;
    public Sprite Item8;
    public Sprite Item9;
    public Sprite Item10;
    public Sprite Item11;
    public Sprite Item12;
    /// <summary>
    /// Set to 1 after the pickup sound plays, so this component never plays the sound twice.
    /// </summary>
    public int AlreadyPlayed;
    public SpriteRenderer Image;
    
    public ItemsCollection()
    {
        AlreadyPlayed = 0;
    }

    public void Start()
    {
        // A value outside 0 to 12 matches no branch, so Image keeps whatever sprite it already
        // had.
        if (PlayerPrefs.GetInt("StoryItemNum") == 0)
        {
            this.Image.sprite = this.Item0;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 1)
        {
            this.Image.sprite = this.Item1;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 2)
        {
            this.Image.sprite = this.Item2;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 3)
        {
            this.Image.sprite = this.Item3;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 4)
        {
            this.Image.sprite = this.Item4;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 5)
        {
            this.Image.sprite = this.Item5;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 6)
        {
            this.Image.sprite = this.Item6;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 7)
        {
            this.Image.sprite = this.Item7;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 8)
        {
            this.Image.sprite = this.Item8;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 9)
        {
            this.Image.sprite = this.Item9;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 10)
        {
            this.Image.sprite = this.Item10;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 11)
        {
            this.Image.sprite = this.Item11;
        }
        if (PlayerPrefs.GetInt("StoryItemNum") == 12)
        {
            this.Image.sprite = this.Item12;
        }
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(Collision collision)
    {
        // Unlike the gem and coin pickups, this one matches the collider's tag rather than the
        // object's name.
        if (collision.collider.tag == "Player")
        {
            Destroy(this.gameObject);
            // The key is built from the item number: StoryItemNum 3 reads and writes
            // WantedItemCount3. A missing key reads as 0, so the first pickup stores 1.
            PlayerPrefs.SetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum"), PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) + 1);
            if (PlayerPrefs.GetInt("SoundOn") == 0)
            {
                GameObject audioObject = GameObject.Find("AudioKey");
                if (this.AlreadyPlayed == 1)
                {
                    return;
                }
                audioObject.GetComponent<AudioSource>().Play();
                this.AlreadyPlayed = 1;
            }
        }
    }

    public void Main()
    {
    }
}
