/*
 * Drives the third tutorial's hint text. A timed torch hint appears after start, then messages
 * follow when the player picks up the torch or life items.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Tutorial3Text : MonoBehaviour{

    public GameObject Text2;
    public GameObject LightItem;
    public GameObject InvisibleWall;

    void Start()
    {
        StartCoroutine(TextAppear());
    }
   /// <summary>
   /// Fires once, ten seconds after Start. It still runs if the torch was already taken, and then
   /// replaces whatever text is showing.
   /// </summary>
   IEnumerator TextAppear()
    {
        yield return new WaitForSeconds(10);
        Text2.GetComponent<Text>().text = "It's a bit dark in here...\n what if you take that torch?";
    }

    IEnumerator TextAppear2()
    {
        yield return new WaitForSeconds(10);
        Text2.GetComponent<Text>().text = "Remember... \nthis zone will have different obstacles and monsters \n based on the level your lives reached 0."; 
        yield return new WaitForSeconds(10);
        Text2.GetComponent<Text>().text = "you will be given the chance to recover your lives \n or be eternally chased by monsters... ";

    }

    /// <summary>
    /// Picking up the torch removes the invisible wall and queues two follow-up hints, at 10 and 20
    /// seconds.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        
        if (collision.gameObject.tag == "LightItem")
        {
            Destroy(InvisibleWall);
            Text2.GetComponent<Text>().text = "Very well. \n Keep in mind that the torch is useful to see \n eventual monsters and obstacles \n and you should grab it as soon as possible.";
            StartCoroutine(TextAppear2());

        }

        if (collision.gameObject.tag == "LifeItem")
        {
            Text2.GetComponent<Text>().text = "those glowy items will reward you with a life. \n Obtain 3 of them and a golden portal will appear \n which will bring you back to the levels.";

        }
        // Checked after the LifeItem message, so when PlayerData.Lives is 3 the congratulation
        // replaces that message within the same trigger.
        if (collision.gameObject.tag == "LifeItem" && PlayerData.Lives==3)
        {
            Text2.GetComponent<Text>().text = "Congratulations, you completed all the tutorials!";

        }
    }
}
