/*
 * Runs an illusion sequence in this level. Touching ItemLimbo plays the death animation and sound;
 * three seconds later the player is moved to (30, 0), with the second camera, a message and the
 * fake music. Touching a key reveals Exit, and entering Exit moves the player to (0, -4.5) and
 * restores the main camera and music. trueGate is visible only while the player is inside
 * triggerIllusion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class level_14 : MonoBehaviour
{

    public GameObject ItemLimbo;
    public GameObject MainCamera;
    public GameObject SecondCamera;
    public GameObject Exit;
    public Transform Player;
    public GameObject AudioSource;
    public GameObject FakeAudioSource;

    public GameObject trueGate;
    public GameObject triggerIllusion;
    /// <summary>
    /// Animator on this object whose DeathAnimDx bool is raised on touching ItemLimbo and lowered
    /// again by Level14.
    /// </summary>
    Animator deathdx;



    // Use this for initialization
    void Start()
    {
        MainCamera.SetActive(true);
        SecondCamera.SetActive(false);
        deathdx = GetComponent<Animator>();
        // isDead is static and may still be true from an earlier scene, so it is cleared on every
        // load.
        PlayerMovements.isDead = false;

    }

    public void OnTriggerEnter2D(Collider2D collider)
    {

        if (collider.gameObject == ItemLimbo)
        {
            // isDead stays true through the three-second wait, and Level14 clears it before the
            // teleport.
            PlayerMovements.isDead = true;
            deathdx.SetBool("DeathAnimDx", true);
            GetComponent<AudioSource>().Play();
            StartCoroutine(Level14());

        }

        if (collider.gameObject == Exit)
        {
            Player.transform.position = new Vector2(0f, -4.5f);
            MainCamera.SetActive(true);
            SecondCamera.SetActive(false);

            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "that was too easy. \n For sure easier than level 5.";

            FakeAudioSource.SetActive(false);
            AudioSource.SetActive(true);

        }

        if (collider.gameObject == triggerIllusion)
        {
            trueGate.SetActive(true);
        }


    }

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.gameObject == triggerIllusion)
        {
            trueGate.SetActive(false);
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {

        // Exit is activated only here and never hidden again in this class, so it stays available
        // after the first key contact.
        if (coll.gameObject.tag == "key")
        {

            Exit.SetActive(true);
        }
    }


    /// <summary>
    /// Start sets the main camera on and the second off, and this coroutine and the Exit branch
    /// swap both together, so one camera is active at a time. The two audio objects are swapped the
    /// same way.
    /// </summary>
    IEnumerator Level14()
    {
        yield return new WaitForSeconds(3f);
        deathdx.SetBool("DeathAnimDx", false);
        PlayerMovements.isDead = false;
        Player.transform.position = new Vector2(30.0f, 0.0f);
        MainCamera.SetActive(false);
        SecondCamera.SetActive(true);

        GameObject.FindWithTag("Ad").GetComponent<Text>().text = "how did it get there?";
        FakeAudioSource.SetActive(true);
        AudioSource.SetActive(false);
    }
}
