/*
 * Moves this object down fireSpeed units per frame, halting while GameController.timeStop is set.
 */
using UnityEngine;

public class FireRainMov : MonoBehaviour
{
    public float fireSpeed;
   
        void Update()
    {
        if (!GameController.timeStop)
        {
            transform.Translate(Vector2.down * fireSpeed);
        }
    }

}
