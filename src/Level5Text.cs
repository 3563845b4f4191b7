/*
 * Drives the level's timed on-screen messages from one coroutine. The countdown, the speed-up
 * warnings and the clearing of the text all follow cumulative waits from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level5Text : MonoBehaviour
{

    public GameObject Text2;
    //// Use this for initialization
    void Start()
    {
        StartCoroutine(TextAppear());
    }


    IEnumerator TextAppear()
    {
        // The waits add up: "3..." shows at 3.3 s, "2..." at 4.3 s, "1..." at 5.3 s and "Let's
        // go!" at 6.3 s, and the text clears at 8.8 s.
        yield return new WaitForSeconds((float)3.3);
        Text2.GetComponent<Text>().text = "3...";

        yield return new WaitForSeconds((float)1);
        Text2.GetComponent<Text>().text = "2...";

        yield return new WaitForSeconds((float)1);
        Text2.GetComponent<Text>().text = "1...";

        yield return new WaitForSeconds((float)1);
        Text2.GetComponent<Text>().text = "Let's go!";

        yield return new WaitForSeconds((float)2.5);
        Text2.GetComponent<Text>().text = string.Empty;



        // The 39.5 s wait puts the speed message at 48.3 s and the follow-up at 51.3 s, and the
        // text clears at 56.3 s.
        yield return new WaitForSeconds((float)39.5);
        Text2.GetComponent<Text>().text = "What do you think if we add a bit of speed?";

        yield return new WaitForSeconds((float)3);
        // The player's chosen name is used when it is set. A null name falls back to the plain
        // line.
        if (ChangeName.charName != null)
        {
            Text2.GetComponent<Text>().text = "Try like this " + ChangeName.charName + "!";
        }
        else
        {
            Text2.GetComponent<Text>().text = "Try like this!";
        }


        yield return new WaitForSeconds((float)5);
        Text2.GetComponent<Text>().text = string.Empty;




        //53

        yield return new WaitForSeconds((float)53);
        // After the 53 s wait this shows at 109.3 s, the next line at 112.8 s, and the text clears
        // at 118.8 s.
        Text2.GetComponent<Text>().text = "not fast enough? \n fine!";

        yield return new WaitForSeconds((float)3.5);
        Text2.GetComponent<Text>().text = "let's see what you can do now!";

        yield return new WaitForSeconds((float)6);
        Text2.GetComponent<Text>().text = string.Empty;



    }
}
