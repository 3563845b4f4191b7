/*
 * After initialDelay, spawns a Spark every respawnTime seconds at height Y and a random
 * whole-number x.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireRain : MonoBehaviour
{

    public GameObject Spark;
    public int spawnMinRX;
    public int spawnMaxRX;
    public int Y;
    public float respawnTime= 2.0f;
    public float initialDelay;


    void Start()
    {
        StartCoroutine(Later());
        
    }

    void SpawnFireRain()
    {
        // The int Random.Range excludes its maximum; for example, -5 and 5 give x from -5 to 4.
        Instantiate(Spark, new Vector2(Random.Range(spawnMinRX, spawnMaxRX), Y), Quaternion.identity);
        
    }

    IEnumerator Later()
    {
        yield return new WaitForSeconds(initialDelay);
        InvokeRepeating("SpawnFireRain", respawnTime, respawnTime);
    }
}
