/*
 * Restores the saved progress counter on start and, when Continue is invoked, loads the scene that
 * matches it. The counter maps to scenes as follows: 0 goes to tutorial_1, 2 to tutorial_2, and 3
 * through 22 to level_1 through level_20, so the level number is the counter minus 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ContinueFunction : MonoBehaviour
{
    public ContinueFunction(){}
    public void Start()
    {
        // GetInt returns 0 for a key that was never saved, so a fresh install continues into
        // tutorial_1. Continue reads only this static copy, so it depends on Start having run.
        PlayerData.levelReached = PlayerPrefs.GetInt("levelReached");
    }
    public void Continue()
    {
        // These checks are separate ifs, but the values never overlap, so at most one scene load
        // is requested. Values not listed here, such as 1, load nothing.
        if(PlayerData.levelReached == 0)
        {
            SceneManager.LoadScene("tutorial_1");
        }

        if(PlayerData.levelReached == 2)
        {
            SceneManager.LoadScene("tutorial_2");
        }

        if(PlayerData.levelReached == 3)
        {
            SceneManager.LoadScene("level_1");
        }
        
        if(PlayerData.levelReached == 4)
        {
            SceneManager.LoadScene("level_2");
        }

        if(PlayerData.levelReached == 5)
        {
            SceneManager.LoadScene("level_3");
        }

        if(PlayerData.levelReached == 6)
        {
            SceneManager.LoadScene("level_4");
        }

        if(PlayerData.levelReached == 7)
        {
            SceneManager.LoadScene("level_5");
        }

        if(PlayerData.levelReached == 8)
        {
            SceneManager.LoadScene("level_6");
        }

        if(PlayerData.levelReached == 9)
        {
            SceneManager.LoadScene("level_7");
        }

        if(PlayerData.levelReached == 10)
        {
            SceneManager.LoadScene("level_8");
        }

        if(PlayerData.levelReached == 11)
        {
            SceneManager.LoadScene("level_9");
        }

        // Example: a saved 12 matches only this check and loads level_10, following the
        // counter-minus-2 rule.
        if(PlayerData.levelReached == 12)
        {
            SceneManager.LoadScene("level_10");
        }
        if(PlayerData.levelReached == 13)
        {
            SceneManager.LoadScene("level_11");
        }
        if(PlayerData.levelReached == 14)
        {
            SceneManager.LoadScene("level_12");
        }
        if(PlayerData.levelReached == 15)
        {
            SceneManager.LoadScene("level_13");
        }
        if(PlayerData.levelReached == 16)
        {
            SceneManager.LoadScene("level_14");
        }
        if(PlayerData.levelReached == 17)
        {
            SceneManager.LoadScene("level_15");
        }
        if(PlayerData.levelReached == 18)
        {
            SceneManager.LoadScene("level_16");
        }
        if(PlayerData.levelReached == 19)
        {
            SceneManager.LoadScene("level_17");
        }
        if(PlayerData.levelReached == 20)
        {
            SceneManager.LoadScene("level_18");
        }
        if(PlayerData.levelReached == 21)
        {
            SceneManager.LoadScene("level_19");
        }
        if(PlayerData.levelReached == 22)
        {
            SceneManager.LoadScene("level_20");
        }
    }
}
