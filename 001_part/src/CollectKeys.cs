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
    /// Any collision with this object marks the blue key collected; Win reads the flag.
    /// </summary>
    public void OnCollisionEnter(Collision collision)
    {
        PlayerPrefs.SetInt("BlueKeyCollected", 1);
    }

    public void Main()
    {
    }
}
