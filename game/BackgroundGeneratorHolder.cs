/*
 * On Start, spawns prefab 90 units along x from this object at y 4.1 and z 95.4, unless this
 * object already sits at x 300 or beyond.
 */
using UnityEngine;


[System.Serializable] 

public class BackgroundGeneratorHolder : MonoBehaviour
{
    public GameObject prefab;

    public int location1;
    
    public BackgroundGeneratorHolder()
    {
    }

    public void Start()
    {
        // If prefab carries this component too, the spawns chain: starting from x 0, copies land
        // at 90, 180, 270 and 360, and the one at 360 spawns nothing.
        if (!(this.gameObject.transform.position.x >= 300))
        {
            Instantiate(prefab, new Vector3(this.gameObject.transform.position.x + 90, 4.1f, 95.4f), Quaternion.identity);
        }
    }

    public void Update()
    {
    }

    public void Main()
    {
        this.location1 = 0;
    }
}
