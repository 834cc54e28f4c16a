/*
 * Reports the camera's horizontal movement each frame to onCameraTranslate subscribers, as the
 * previous x minus the current x.
 */
using UnityEngine;

public class ParallaxCamera : MonoBehaviour {

    public delegate void ParallaxCameraDelegate(float deltaMovement);
    public ParallaxCameraDelegate onCameraTranslate;

    private float oldPosition;

    void Start()
    {
        oldPosition = transform.position.x;
    }

    void Update()
    {
        if(transform.position.x != oldPosition)
        {
            if (onCameraTranslate != null)
            {
                // Moving from x 0 to x 2 reports -2.
                float delta = oldPosition - transform.position.x;
                
                onCameraTranslate(delta);
            }

            // Updated even with no subscribers, so a later subscriber never receives earlier
            // movement.
            oldPosition = transform.position.x;
        }
    }
}
