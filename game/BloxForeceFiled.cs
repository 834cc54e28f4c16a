/*
 * Applies one explosion-style push, at start, to every rigidbody whose collider lies within radius
 * of this object's position. Nothing runs per frame.
 */
using UnityEngine;

public class BloxForeceFiled : MonoBehaviour {

    public float radius = 5.0F;
    public float power = 10.0F;

    void Start()
    {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
        foreach (Collider hit in colliders)
        {
            Rigidbody rb = hit.GetComponent<Rigidbody>();

            if (rb != null)
                rb.AddExplosionForce(power, explosionPos, radius, 3.0F);
        }
    }

    void Update () {
		
	}
}
