/*
 * Keeps a static counter, CrossGlobal, that all instances share. Each active instance adds one to
 * it per frame, and loosePoints reads and lowers it.
 */
using UnityEngine;


[System.Serializable] 

public class GlobalPoints : MonoBehaviour
{
    /// <summary>
    /// Because the field is static, the count is held only in memory and is not written to
    /// PlayerPrefs.
    /// </summary>
    [System.NonSerialized]
    public static int CrossGlobal;

    public GlobalPoints()
    {
    }

    static GlobalPoints()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        CrossGlobal++;
    }

    public void Main()
    {
    }
}
