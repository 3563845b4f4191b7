/*
 * Waits ten seconds after the scene starts, then shows one of two lines. The choice depends on
 * whether the stored character name contains a particular substring.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level15Text : MonoBehaviour
{

    public GameObject Text2;
    //// Use this for initialization
    void Start()
    {
        StartCoroutine(TextAppear());
    }


    IEnumerator TextAppear()
    {
        yield return new WaitForSeconds((float)10);

        // The null check comes first so that Contains is never called on a missing name. Without a
        // name, the second message is shown.
        if (ChangeName.charName != null && ChangeName.charName.Contains("brarania"))
        {
            Text2.GetComponent<Text>().text = "Oh it's you. developer...\n what the @@@@ you done here?";
        }else
        {
            Text2.GetComponent<Text>().text = "and what's with this music?!\n finish this @@@@ level fast.";
        }

    }
}
