/*
 * When the object named Player hits it, lowers the shared GlobalPoints counter by one and adds the
 * whole counter to the saved Points.
 */
using UnityEngine;


[System.Serializable] 

public class loosePoints : MonoBehaviour
{
    public loosePoints()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Player")
        {
            GlobalPoints.CrossGlobal--;
            Debug.Log(PlayerPrefs.GetInt("Points"));
            // For example, CrossGlobal 120 and Points 10 give CrossGlobal 119 and Points 129.
            PlayerPrefs.SetInt("Points", GlobalPoints.CrossGlobal + PlayerPrefs.GetInt("Points"));
        }
    }

    public void Main()
    {
    }
}
