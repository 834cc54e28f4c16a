using UnityEngine;


[System.Serializable] 

public class CollectKeys : MonoBehaviour
{
    public CollectKeys()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    /// <summary>
    /// The object named "Player" touching this object marks the blue key collected; Win reads
    /// the flag.
    /// </summary>
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Player")
        {
            PlayerPrefs.SetInt("BlueKeyCollected", 1);
        }
    }

    public void Main()
    {
    }
}
