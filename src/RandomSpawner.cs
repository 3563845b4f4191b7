/*
 * Once started, spawns three copies of items[0] at height Y and a random whole-number x. It waits
 * seconds before the first, seconds2 before the second and seconds3 before the third.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomSpawner : MonoBehaviour
{
    public GameObject[] items;
    public int spawnMinRX;
    public int spawnMaxRX;
    public int Y;
    public float seconds;
    public float seconds2;
    public float seconds3;
    public void Start()
    {
            StartCoroutine(Spawn());
    }
    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(seconds);
        // The int overload of Random.Range leaves out the maximum: with spawnMinRX 0 and
        // spawnMaxRX 5, x is 0 to 4.
        Instantiate(items[0], new Vector2(Random.Range(spawnMinRX, spawnMaxRX), Y), Quaternion.identity);
        yield return new WaitForSeconds(seconds2);
        Instantiate(items[0], new Vector2(Random.Range(spawnMinRX, spawnMaxRX), Y), Quaternion.identity);
        yield return new WaitForSeconds(seconds3);
        Instantiate(items[0], new Vector2(Random.Range(spawnMinRX, spawnMaxRX), Y), Quaternion.identity);
    }
}
