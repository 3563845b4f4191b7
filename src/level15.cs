/*
 * Sits on the player in level 15. Touching a marker opens a yes/no prompt, and landing on the
 * ground closes it. Choosing yes pauses the music, plays a fade and loads level_15b after a short
 * delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level15 : MonoBehaviour
{
    public Transform canvasLevel15B;
    public GameObject ground;
    public GameObject fade1;
    public AudioSource blip;
    public AudioSource MusicManager;


    private void OnCollisionEnter2D(Collision2D collision)
    {


        // Touching a "level_15a" object opens the prompt. Touching the ground object closes it, so
        // the prompt is shown only while the player is off the ground.
        if(collision.collider.gameObject.tag == "level_15a")
        {
            canvasLevel15B.gameObject.SetActive(true);
        }

        if (collision.collider.gameObject == ground)
        {
            canvasLevel15B.gameObject.SetActive(false);
        }


    }

    public void Yep()
    {
        // The music is paused rather than stopped, and the fade object is turned on before the
        // wait so it can play out.
        MusicManager.Pause();
        blip.Play();
        fade1.SetActive(true);
        canvasLevel15B.gameObject.SetActive(false);
        StartCoroutine(DelayYep());
    }

    /// <summary>
    /// No just closes the prompt with the same click sound. The player stays in the level.
    /// </summary>
    public void Nop()
    {
        blip.Play();
        canvasLevel15B.gameObject.SetActive(false);
    }

    IEnumerator DelayYep()
    {
        // The 1.5-second delay lets the fade run before the scene changes to level_15b.
        yield return new WaitForSeconds((float)1.5);

        SceneManager.LoadScene("level_15b");

    }
}
