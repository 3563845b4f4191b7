/*
 * Destroys only the first listed object, after the configured number of seconds.
 */
using UnityEngine;

public class DestroyDelayed : MonoBehaviour
{
    public GameObject[] gameObjectsToBeDestroyed;
    public float seconds;

    private void Start() 
    {
        Destroy(gameObjectsToBeDestroyed[0],seconds);
    }

}
