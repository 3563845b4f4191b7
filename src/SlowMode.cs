/*
 * Each frame sets Time.timeScale to slowed while slowTestMode is on, and to 1 otherwise.
 */
using UnityEngine;

public class SlowMode : MonoBehaviour
{
    public bool slowTestMode;
    public float slowed;

    void Update()
    {
        if (slowTestMode == true)
        { 
            Time.timeScale = slowed;
        }
        else
        {
            // Because this runs every frame, it overrides timeScale changes made anywhere else
            // while the component is active.
            Time.timeScale = 1f;
        }
    }
}
