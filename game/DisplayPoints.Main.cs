/*
 * Declares DisplayPoints as a partial component with an empty constructor and an empty Main.
 */
using UnityEngine;


[System.Serializable] 

public partial class DisplayPoints : MonoBehaviour
{
    public DisplayPoints()
    {
    }

    public void Main()
    {
    }
}
