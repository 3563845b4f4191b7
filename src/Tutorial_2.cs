/*
 * Moves the player from the second tutorial through the numbered levels by collision tag, and on
 * the first pass through each goal raises the unlocked level and advances firstRun. firstRun works
 * as a progress counter: a block writes progress only when the cached value equals its gate, then
 * stores the next gate. Replaying a cleared level therefore just loads the next scene. Some blocks
 * also save Gems or set an achievement flag in ZPlayerPrefs on every pass.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tutorial_2 : MonoBehaviour {
    public void Start()
    {
        // Read once per scene load. The handler compares against this cached copy, and the newly
        // stored value is only picked up by the next scene's Start.
        PlayerData.firstRun = PlayerPrefs.GetInt("firstRun");


    }

    /// <summary>
    /// Every tag check runs in turn with no early return; an object carries one tag, so at most one
    /// block acts per collision.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {

        // These two side exits write no progress.
        if (coll.collider.gameObject.tag == "special_tutorial")
        { 
            SceneManager.LoadScene("tutorial_3");
        }

        if (coll.collider.gameObject.tag == "level_underdevelopment")
        {
            SceneManager.LoadScene("level_underdevelopment");
        }

        #region tutorial2 
        // Gate 1 is the value Tutorial_1 writes on its first clear. achievement0 is set on both
        // branches, so a replay records it as well.
        if (coll.collider.gameObject.tag == "tutorial_platform2")
        {
            if (PlayerData.firstRun == 1)
            {
                ZPlayerPrefs.SetInt("achievement0", 1);
                PlayerPrefs.SetInt("levelReached", 3);
                // LoadScene completes on the next frame, so the firstRun write below still happens
                // in this frame.
                SceneManager.LoadScene("level_1");
                PlayerPrefs.SetInt("firstRun", 2);

            }
            else
            {
                ZPlayerPrefs.SetInt("achievement0", 1);
                SceneManager.LoadScene("level_1");
            }

        }
        #endregion

        #region level1
        // The numbered levels follow one pattern: touching level_N loads level_(N+1) and, on a
        // first pass, sets levelReached to N+3. Here level_1 with firstRun 2 writes levelReached 4
        // and firstRun 3, the value the level_2 block then requires.
        if (coll.collider.gameObject.tag == "level_1")
        {
            if (PlayerData.firstRun == 2)
            {
                PlayerPrefs.SetInt("levelReached", 4);
                SceneManager.LoadScene("level_2");
                PlayerPrefs.SetInt("firstRun", 3);

            }
            else
            {
                SceneManager.LoadScene("level_2");
            }

        }
        #endregion
        #region level2
        // Same pattern: firstRun 3 leads to levelReached 5 and firstRun 4.
        if (coll.collider.gameObject.tag == "level_2")
        {
            if (PlayerData.firstRun == 3)
            {
                PlayerPrefs.SetInt("levelReached", 5);
                SceneManager.LoadScene("level_3");
                PlayerPrefs.SetInt("firstRun", 4);

            }
            else
            {
                SceneManager.LoadScene("level_3");
            }

        }
        #endregion

        #region level3
        // Same pattern: firstRun 4 leads to levelReached 6 and firstRun 5, the gate for level_4.
        if (coll.collider.gameObject.tag == "level_3")
            {
            if (PlayerData.firstRun == 4)
            {
                PlayerPrefs.SetInt("levelReached", 6);
                SceneManager.LoadScene("level_4");
                PlayerPrefs.SetInt("firstRun", 5);

            }
            else
            {
                SceneManager.LoadScene("level_4");
            }

        }
        #endregion

        #region level4
        if (coll.collider.gameObject.tag == "level_4")
        {
          if (PlayerData.firstRun == 5)
            {
                // As with achievement0, achievement1 is written on both branches.
                ZPlayerPrefs.SetInt("achievement1", 1);
                PlayerPrefs.SetInt("levelReached", 7);
                SceneManager.LoadScene("level_5");
                PlayerPrefs.SetInt("firstRun", 6);

            }
            else
            {
                ZPlayerPrefs.SetInt("achievement1", 1);
                SceneManager.LoadScene("level_5");
            }

        }
        #endregion 

        #region level5
        if (coll.collider.gameObject.tag == "level_5")
        {
            // Gems are saved before the branch, so every clear of level 5 stores the current
            // count, whether first pass or replay.
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 6)
            {
                PlayerPrefs.SetInt("levelReached", 8);
                SceneManager.LoadScene("level_6");
                PlayerPrefs.SetInt("firstRun", 7);
                // From this block on, PlayerPrefs.Save is called explicitly after the progress
                // writes; the earlier blocks do not call it.
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_6");
            }

        }
        #endregion

        #region level6
        // Same pattern: firstRun 7 leads to levelReached 9 and firstRun 8.
        if (coll.collider.gameObject.tag == "level_6")
        {
            if (PlayerData.firstRun == 7)
            {
                PlayerPrefs.SetInt("levelReached", 9);
                SceneManager.LoadScene("level_7");
                PlayerPrefs.SetInt("firstRun", 8);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_7");
            }

        }
        #endregion

        #region level7
        if (coll.collider.gameObject.tag == "level_7")
        {
            if (PlayerData.firstRun == 8)
            {
                PlayerPrefs.SetInt("levelReached", 10);
                SceneManager.LoadScene("level_8");
                PlayerPrefs.SetInt("firstRun", 9);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_8");
            }

        }
        #endregion

        #region level8
        if (coll.collider.gameObject.tag == "level_8")
        {
            if (PlayerData.firstRun == 9)
            {
                PlayerPrefs.SetInt("levelReached", 11);
                SceneManager.LoadScene("level_9");
                PlayerPrefs.SetInt("firstRun", 10);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_9");
            }

        }
        #endregion

        #region level9
        if (coll.collider.gameObject.tag == "level_9")
        {
            if (PlayerData.firstRun == 10)
            {
                // achievement3 is written on both branches as well.
                ZPlayerPrefs.SetInt("achievement3", 1);
                PlayerPrefs.SetInt("levelReached", 12);
                SceneManager.LoadScene("level_10");
                PlayerPrefs.SetInt("firstRun", 11);
                PlayerPrefs.Save();
            }
            else
            {
                ZPlayerPrefs.SetInt("achievement3", 1);
                SceneManager.LoadScene("level_10");
            }

        }
        #endregion

        #region level10
        if (coll.collider.gameObject.tag == "level_10")
        {
            // Level 10 saves Gems before branching, like level 5.
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 11)
            {
                PlayerPrefs.SetInt("levelReached", 13);
                SceneManager.LoadScene("level_11");
                // A first pass stores firstRun 13, not 12; 13 is the value the level_11 block
                // checks for.
                PlayerPrefs.SetInt("firstRun", 13);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_11");
            }

        }
        #endregion

        #region level11
        if (coll.collider.gameObject.tag == "level_11")
        {
            // The gate and the stored value are both 13, so a first pass here raises levelReached
            // to 14 while firstRun stays at 13 for the level_12 block.
            if (PlayerData.firstRun == 13)
            {
                PlayerPrefs.SetInt("levelReached", 14);
                SceneManager.LoadScene("level_12");
                PlayerPrefs.SetInt("firstRun", 13);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_12");
            }

        }
        #endregion

        #region level12
        if (coll.collider.gameObject.tag == "level_12")
        {
            // level_12 also gates on 13 and then stores 14. From here on the gate is N+1 again:
            // level_13 needs 14 and writes 15.
            if (PlayerData.firstRun == 13)
            {
                PlayerPrefs.SetInt("levelReached", 15);
                SceneManager.LoadScene("level_13");
                PlayerPrefs.SetInt("firstRun", 14);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_13");
            }

        }
        #endregion

        #region level13
        if (coll.collider.gameObject.tag == "level_13")
        {
            if (PlayerData.firstRun == 14)
            {
                PlayerPrefs.SetInt("levelReached", 16);
                SceneManager.LoadScene("level_14");
                PlayerPrefs.SetInt("firstRun", 15);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_14");
            }

        }
        #endregion

        #region level14
        if (coll.collider.gameObject.tag == "level_14")
        {
            if (PlayerData.firstRun == 15)
            {
                // achievement5 is set on both branches, like the other achievement flags.
                ZPlayerPrefs.SetInt("achievement5", 1);
                PlayerPrefs.SetInt("levelReached", 17);
                SceneManager.LoadScene("level_15");
                PlayerPrefs.SetInt("firstRun", 16);
                PlayerPrefs.Save();
            }
            else
            {
                ZPlayerPrefs.SetInt("achievement5", 1);
                SceneManager.LoadScene("level_15");
            }

        }
        #endregion

        #region level15
        if (coll.collider.gameObject.tag == "level_15")
        {
            // Levels 15 through 19 all save Gems before branching, as levels 5 and 10 do.
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 16)
            {
                PlayerPrefs.SetInt("levelReached", 18);
                SceneManager.LoadScene("level_16");
                PlayerPrefs.SetInt("firstRun", 17);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_16");
            }

        }
        #endregion

        #region level16
        if (coll.collider.gameObject.tag == "level_16")
        {
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 17)
            {
                PlayerPrefs.SetInt("levelReached", 19);
                SceneManager.LoadScene("level_17");
                PlayerPrefs.SetInt("firstRun", 18);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_17");
            }

        }
        #endregion

        #region level17
        if (coll.collider.gameObject.tag == "level_17")
        {
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 18)
            {
                PlayerPrefs.SetInt("levelReached", 20);
                SceneManager.LoadScene("level_18");
                PlayerPrefs.SetInt("firstRun", 19);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_18");
            }

        }
        #endregion

        #region level18
        if (coll.collider.gameObject.tag == "level_18")
        {
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 19)
            {
                PlayerPrefs.SetInt("levelReached", 21);
                SceneManager.LoadScene("level_19");
                PlayerPrefs.SetInt("firstRun", 20);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_19");
            }

        }
        #endregion

        #region level19
        if (coll.collider.gameObject.tag == "level_19")
        {
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            ZPlayerPrefs.Save();
            if (PlayerData.firstRun == 20)
            {
                // The last transition in this handler: a first clear of level_19 writes
                // levelReached 22 and firstRun 21, then loads level_20.
                PlayerPrefs.SetInt("levelReached", 22);
                SceneManager.LoadScene("level_20");
                PlayerPrefs.SetInt("firstRun", 21);
                PlayerPrefs.Save();
            }
            else
            {
                SceneManager.LoadScene("level_20");
            }

        }
        #endregion
    }
}
