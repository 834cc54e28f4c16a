/*
 * Adds no behavior, because the constructor, Start, Update and Main all have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class LoadSettings : MonoBehaviour
{
    public LoadSettings()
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
