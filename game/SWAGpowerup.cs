/*
 * Holds the object near height 4 for five seconds. ActivatePowerup turns gravity off and sets
 * holdPosition to "yes". Until gravity is restored, Update snaps y back to 4 whenever it leaves
 * the range 3.9 to 4.1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] 

public class SWAGpowerup : MonoBehaviour
{
    public object holdPosition;

    public SWAGpowerup()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        // Equals compares string values, so a null holdPosition before the first activation fails
        // this test. For example, y 3.5 is snapped to 4, but y 4.05 is left as it is.
        if (Equals(holdPosition, "yes"))
        {
            Vector3 position;
            // Below 3.9 or above 4.1 the y is snapped to 4.
            if (!(this.transform.position.y >= 3.9f))
            {
                position = this.transform.position;
                position.y = 4;
                this.transform.position = position;
            }
            if (!(this.transform.position.y <= 4.1f))
            {
                position = this.transform.position;
                position.y = 4;
                this.transform.position = position;
            }
        }
    }

    /// <summary>
    /// This must be started with StartCoroutine; calling it directly only creates the enumerator
    /// and runs none of its steps.
    /// </summary>
    public IEnumerator ActivatePowerup()
    {
        this.GetComponent<Rigidbody>().useGravity = false;
        holdPosition = "yes";
        yield return new WaitForSeconds(5);
        this.GetComponent<Rigidbody>().useGravity = true;
        holdPosition = "no";
    }

    public void Main()
    {
    }
}
