/*
 * At Start, hides the sparks and brings them back after seconds. Once 116 seconds of time with
 * timeStop unset have built up, every spark moves down 0.15 units per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SparkSummon : MonoBehaviour
{
    public GameObject[] Sparks;
    private float direction;
    public float seconds;
    public float timer;
    private void Start()
    {
        direction = 0.15f;
        for (int x = 0; x < Sparks.Length; x += 1)
        { 
        if (Sparks[x].activeInHierarchy)
        {
            Sparks[x].SetActive(false);
            // One LateFire starts for each spark that was active, and each one reactivates all the
            // sparks.
            StartCoroutine(LateFire());
        }
    }
    }
    private void Update()
    { 
        if (GameController.timeStop == false)
        {
            // The timer only advances while timeStop is false, so time spent stopped does not
            // count toward the 116 seconds.
            timer += Time.deltaTime;
            for (int x = 0; x < Sparks.Length; x += 1)
            {
                if (timer >= 116)
                {
                    Sparks[x].transform.Translate(Vector2.down * direction);
                }
            }
        }
    }
    IEnumerator LateFire()
    {
        yield return new WaitForSeconds(seconds);
        for (int x = 0; x < Sparks.Length; x += 1)
        { 
        Sparks[x].SetActive(true);
    }
}
}
