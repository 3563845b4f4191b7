/*
 * Toggles a pause menu. Opening the canvas freezes time, pauses the cached audio and raises the
 * static timeStop flag; closing it reverses all three.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
    public Transform canvas;
    private AudioSource[] MusicManager;
    public static bool timeStop;


    public void Awake()
    {
        // Only AudioSources present when Awake runs are cached, so sources created later are not
        // paused.
        MusicManager = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
    }
    public void Pause()
    {
        if(!canvas.gameObject.activeInHierarchy)
        {
            canvas.gameObject.SetActive(true);
            Time.timeScale = 0;
            foreach (AudioSource AS in MusicManager)
            {
                // Sources destroyed since Awake compare equal to null and are skipped.
                if(AS == null)
                {
                    continue;
                }

                AS.Pause();
            }

            // timeStop lets per-frame movement that ignores timeScale, such as FireRainMov's
            // Translate without deltaTime, stop as well.
            timeStop = true;

        }
        else
        {
            canvas.gameObject.SetActive(false);
            Time.timeScale = 1;
            foreach (AudioSource AS in MusicManager)
            {
                if (AS == null)
                {
                    continue;
                }

                AS.UnPause();
            }

            timeStop = false;

        }
    }

}
