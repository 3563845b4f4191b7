/*
 * Moves the object right by speed units each frame unless GameController.timeStop is set.
 */
using UnityEngine;

public class RunPixelMov : MonoBehaviour
{
    public float speed;
    void Update()
    {
        if (GameController.timeStop == false)
        { 
            transform.Translate(Vector2.right * speed);
        }
    }
}
