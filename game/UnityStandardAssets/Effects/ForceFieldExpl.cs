/*
 * Provides two one-shot force bursts, a normal one and a wider, stronger extreme one, that push
 * nearby rigidbodies away from this object. Each burst then deactivates this object and
 * XtraExplosion and sets XtraForceActivated to 0, so one call uses the field up.
 */
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ForceFieldExpl : MonoBehaviour
    {
        public GameObject XtraExplosion; 

        public float radius = 5.0F;
        public float power = 10.0F;

        public void AddForceNow()
        {
            // These values overwrite the public fields, so any Inspector settings are replaced on
            // each call.
            radius = 5.0F;
            power = 20.0F;

            Vector3 explosionPos = transform.position;
            Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
            foreach (Collider hit in colliders)
            {
                Rigidbody rb = hit.GetComponent<Rigidbody>();

                if (rb != null)
                    rb.AddExplosionForce(power, explosionPos, radius, 3.0F);
            }

            gameObject.SetActive(false);
            PlayerPrefs.SetInt("XtraForceActivated", 0);
            XtraExplosion.SetActive(false);
        }

        public void AddForceNowExtreme()
        {
            // Three times the normal radius and 1.75 times its power.
            radius = 15.0F;
            power = 35.0F;

            Vector3 explosionPos = transform.position;
            Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
            foreach (Collider hit in colliders)
            {
                Rigidbody rb = hit.GetComponent<Rigidbody>();

                if (rb != null)
                    rb.AddExplosionForce(power, explosionPos, radius, 3.0F);
            }

            gameObject.SetActive(false);
            PlayerPrefs.SetInt("XtraForceActivated", 0);
            XtraExplosion.SetActive(false);
        }
    }
}
