/*
 * Loads the saved skin choices and tints the Player sprite in Awake, then enables or disables the
 * assigned audio sources in Start according to the mute setting. Unity runs Awake before Start, so
 * the skin is applied before any sound plays.
 */
using UnityEngine;

public class CheckIfMuteLevels : MonoBehaviour 
{
    public AudioSource[] myAudio;

    private void Awake(){
        // Each flag defaults to the current static value when no key is saved, so an unsaved flag
        // keeps whatever PlayerData already held.
        PlayerData.whiteSkin = PlayerPrefs.GetInt("whiteSkin",PlayerData.whiteSkin);
        PlayerData.lightBlueSkin = PlayerPrefs.GetInt("lightBlueSkin",PlayerData.lightBlueSkin);
        PlayerData.fuchsiaSkin = PlayerPrefs.GetInt("fuchsiaSkin",PlayerData.fuchsiaSkin);
        PlayerData.greenSkin = PlayerPrefs.GetInt("greenSkin",PlayerData.greenSkin);
        PlayerData.graySkin = PlayerPrefs.GetInt("graySkin",PlayerData.graySkin);

        // Priority order: the first flag equal to 1 wins. For example, if both lightBlue and green
        // are 1, the player turns cyan (0,1,1). If no flag is 1, the sprite keeps its colour.
        if(PlayerData.whiteSkin == 1)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
        }else if(PlayerData.lightBlueSkin == 1)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().color = new Color(0f,1f,1f,1f);
        }else if(PlayerData.fuchsiaSkin == 1)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().color = new Color(1f,0f,1f,1f);
        }else if(PlayerData.greenSkin == 1)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().color = new Color(0.5f,1f,0.5f,1f);
        }else if(PlayerData.graySkin == 1)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().color = new Color(0.5f,0.5f,0.5f,1f);
        }
    }

    void Start()
    {
        // Applied once per scene, so changing Mute later in the level has no effect until the next
        // load.
        if(PlayerData.Mute == 1)
        {
            for (int i = 0; i < myAudio.Length; i++)
            {
                myAudio[i].enabled = false;
            }
        }else{
             for (int i = 0; i < myAudio.Length; i++)
            {
                myAudio[i].enabled = true;
            }
        }
    }
}
