using UnityEngine;


[System.Serializable] 

public class DisplayPoints : MonoBehaviour
{
    public DisplayPoints()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void Main()
    {
    }
}
