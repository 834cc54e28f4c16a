/*
 * On Start, spawns one copy of randomModule 90 units further along x from this object, at fixed
 * height 4.1 and depth 95.4, with no rotation.
 */
using UnityEngine;


[System.Serializable] 

public class BackgroundGenerator : MonoBehaviour
{
    public GameObject randomModule;

    public BackgroundGenerator()
    {
    }

    public void Start()
    {
        Instantiate(randomModule, new Vector3(this.gameObject.transform.position.x + 90, 4.1f, 95.4f), Quaternion.identity);
    }

    public void Update()
    {
    }

    public void Main()
    {
    }
}
