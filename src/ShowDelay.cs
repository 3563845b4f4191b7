/*
 * At Start, hides the referenced object if it is active in the hierarchy, then shows it again
 * after seconds. An object that is already inactive stays hidden, because no coroutine starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowDelay : MonoBehaviour
{
    public GameObject GameObject;
    public float seconds;
    private void Start()
    {
        if (GameObject.activeInHierarchy)
        {
            GameObject.SetActive(false);
            StartCoroutine(LateCall());
        }
    }
    IEnumerator LateCall()
    {
         yield return new WaitForSeconds(seconds);
        GameObject.SetActive(true);
    }
}
