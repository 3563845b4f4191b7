/*
 * Shows a video ad on request. Two seconds later it applies a hint chosen by the active scene's
 * name, such as a text line, revealed objects, swapped sprites, a zoomed camera or removed
 * hazards. Two static flags share state with other scripts. hintOn tells Level_3 to stop changing
 * the illusion colours.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class PlayAd : MonoBehaviour
{
    /// <summary>
    /// The meaning of this array depends on the scene. It holds the illusions in level_3, three
    /// renderers in level_4 that pair by index with mySprite, and the camera in slot 0 and a Text
    /// in slot 1 in level_9. Level_18 overwrites it at run time.
    /// </summary>
    public GameObject[] myObjects;

    public static bool advertReady;
    /// <summary>
    /// Static, so it is read by Level_3 and reset there when the player hits a hazard.
    /// </summary>
    public static bool hintOn;
    public Sprite[] mySprite;

    public void ShowDefaultAd()
    {
        // When no ad is ready, only the message and advertReady change, and no hint coroutine
        // starts.
        if (!Advertisement.IsReady())
        {
            advertReady = false;
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Ad is not ready or \n you lack of internet connection to show the hint";
        }
        else
        {
            advertReady = true;
            // The coroutine starts before Show so that the hint lands two seconds later, while or
            // after the ad plays.
            StartCoroutine(ShowLater());
            Advertisement.Show();
           


            


        }

    }
    

    IEnumerator ShowLater ()
    {
        yield return new WaitForSeconds((float)2);


        //level1
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_1"))
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "...you just have to reach the portal.";
        }

        //level2
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_2"))
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "turn to the left then it will teleport you to the other platform.";
        }
        //level3
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_3"))
        {

            for (int i = 0; i < myObjects.Length; i++)
            {

                // The tint (0.1, 0, 0, 0.3) is a dark, mostly see-through red laid over every
                // illusion. hintOn is set inside the loop, so it stays false if myObjects is
                // empty.
                myObjects[i].GetComponent<SpriteRenderer>().color = new Color(0.1f, 0f, 0f, 0.3f);

                GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Now you should be able to see the illusions.";

                hintOn = true;
            }


        }
        //level4
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_4"))
        {

            // Sprite i goes onto renderer i, so myObjects and mySprite both need at least three
            // entries here.
            myObjects[0].GetComponent<SpriteRenderer>().sprite = mySprite[0];
            myObjects[1].GetComponent<SpriteRenderer>().sprite = mySprite[1];
            myObjects[2].GetComponent<SpriteRenderer>().sprite = mySprite[2];

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "The lava is the actual ground \n while the platforms are dangerous.";
        }

        //level 6
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_6"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Touch on the bottom to jump \n on the upper right side to move left \n and on the upper left side to move right.";

        }

        //level 7
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_7"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Press the pause button \n and then try to move";

        }

        //level 8
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_8"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "There is a secret room at the right side of the screen. \n Obtain the item inside the room, \n and then your character will follow your touch.";

        }

        //level 9
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_9"))
        {

            // An orthographic size of 15 shows a wider area. The font size of the Text in slot 1
            // is set to 15 along with it.
            myObjects[0].GetComponent<Camera>().orthographicSize = 15f;
            myObjects[1].GetComponent<Text>().fontSize = 15;

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Some zoom will surely help.";

        }


        //level 11
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_11"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Check the menu, \n level 12 was unlocked at the end of level 10!";

        }


        //level 12
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_12"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "You have to jump from below the portal.";

        }

        //level 13
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_13"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "try to tap on the word key.";

        }

        //level 14
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_14"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "try jump between spikes.";

        }

        //level 16
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_16"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "what about shaking your phone?";

        }

        //level 17
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_17"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "if the soul doesn't go to the portal \n the portal shall go to the soul.";

        }


        //level 18
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_18"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "can't do it easier.";

            // This replaces the inspector array with every active object tagged "avoid_me", then
            // destroys each one to clear the hazards for this attempt.
            myObjects = GameObject.FindGameObjectsWithTag("avoid_me");

            for (int i = 0; i < myObjects.Length; i++)
            {
                Destroy(myObjects[i]);
            }

        }

        //level 19
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("level_19"))
        {

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "try searching in the menu...";

        }



    }





}
