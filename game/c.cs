/*
 * Adds no behavior, because the constructor, Start, Update and Main all have empty bodies.
 */
using UnityEngine;


[System.Serializable] 

public class c : MonoBehaviour
{
    public c()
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
