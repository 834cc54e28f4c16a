/*
 * Shifts this layer's local x against the delta, scaled by parallaxFactor. A delta of -2 with
 * factor 0.5 moves it +1.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class ParallaxLayer : MonoBehaviour
{

    public float parallaxFactor;

    public void Move(float delta)
    {
        Vector3 newPos = transform.localPosition;
        newPos.x -= delta * parallaxFactor;

        transform.localPosition = newPos;
    }

}
