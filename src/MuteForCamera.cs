/*
 * Toggles the sound for a set of audio sources and swaps between two buttons. The shared
 * PlayerData.Mute value holds the state, 1 for muted and 0 for sound on. buttonToEnable[0] is the
 * mute button and buttonToEnable[1] the unmute button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MuteForCamera : MonoBehaviour
{

    public GameObject[] buttonToEnable;
    public AudioSource[] myAudio;

    // Use this for initialization
    public void Start()
    {
        // Start only sets which button is visible from the stored value. Any value other than 0 or
        // 1 leaves both buttons as they are, and the audio sources are not changed here.
        if (PlayerData.Mute == 1)
        {
            buttonToEnable[0].SetActive(false);
            buttonToEnable[1].SetActive(true);
        }
        if (PlayerData.Mute == 0)
        {
            buttonToEnable[0].SetActive(true);
            buttonToEnable[1].SetActive(false);
        }

    }

    public void Mute()
    {
        // Mute writes PlayerData.Mute, so later scenes read the new state in their own Start.
        PlayerData.Mute = 1;
        if (PlayerData.Mute == 1)
        {
            // Disabling the AudioSource components silences them. UnMute enables the same array
            // again.
            for (int i = 0; i < myAudio.Length; i++)
            {
                myAudio[i].enabled = false;
            }
            buttonToEnable[0].SetActive(false);
            buttonToEnable[1].SetActive(true);
        }
    }

    public void UnMute()
    {
        PlayerData.Mute = 0;
        if (PlayerData.Mute == 0)
        {
            for (int i = 0; i < myAudio.Length; i++)
            {
                myAudio[i].enabled = true;
            }
            buttonToEnable[0].SetActive(true);
            buttonToEnable[1].SetActive(false);
        }
    }


}
