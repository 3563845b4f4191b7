/*
 * Sits on the player in level 8. Two gateway triggers move the player between the main area and a
 * secret room and swap the active camera. Picking up an item swaps the player from its normal
 * movement script to touch-following movement with gravity off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_8 : MonoBehaviour
{

    public GameObject Door;

    public Transform Player;
    public GameObject SecretGateway;
    public GameObject SecretGateway2;
    public GameObject MainCamera;
    public GameObject SecondCamera;
    public GameObject ChangeMovementItem;


    // Use this for initialization
    void Start()
    {

        // The main camera starts active and the second one inactive, whatever their state in the
        // scene.
        MainCamera.SetActive(true);
        SecondCamera.SetActive(false);



    }

    void OnTriggerEnter2D(Collider2D collider)
    {


        if (collider.gameObject == SecretGateway)
        {

            // The first gateway puts the player at (19, -5.1) in the secret room and switches to
            // the second camera. The second gateway puts the player back at (10.8, -5.1) with the
            // main camera.
            Player.transform.position = new Vector2(19f, -5.1f);

            MainCamera.SetActive(false);
            SecondCamera.SetActive(true);

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "what's that?";
        }

        if (collider.gameObject == SecretGateway2)
        {

            Player.transform.position = new Vector2(10.8f, -5.1f);

            MainCamera.SetActive(true);
            SecondCamera.SetActive(false);

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "pretty sure you can now get up there.";
        }

        if (collider.gameObject == ChangeMovementItem)
        {
            Destroy(ChangeMovementItem);
            Door.SetActive(true);

            // PlayerMovements is disabled at once, but TouchToMove starts only after the
            // one-second wait in LateCall. For that second the player has neither control script.
            gameObject.GetComponent<PlayerMovements>().enabled = false;

            StartCoroutine(LateCall());
        }
    }

    IEnumerator LateCall()
    {
        yield return new WaitForSeconds((float)1);

        gameObject.GetComponent<TouchToMove>().enabled = true;
        // Gravity scale 0 stops the player from falling, so its movement comes only from touch
        // input after the swap.
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;

    }
}
