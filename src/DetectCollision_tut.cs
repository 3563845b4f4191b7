/*
 * Handles the player's pickups and hazards in tutorial, level and limbo scenes, and keeps the
 * lives count in step in three places: PlayerData, the PlayerPrefs key "Lives" and the on-screen
 * "x" counter. Trigger pickups add gems, lives or light. When a pickup brings lives to exactly 3
 * in tutorial_3 or a limbo scene, one of gameObjects is shown; in limbo scenes the saved
 * levelReached picks which one. Solid hazards reload the scene, and an avoid_me hit costs a life.
 * At one life or fewer the death animation and sound play, and one of the Limbo coroutines loads
 * the limbo scene for that group of levels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.Advertisements;

public class DetectCollision_tut : MonoBehaviour {

    /// <summary>
    /// Scene names in groups of three; each group maps to one limbo stage in the avoid_me handler,
    /// which reads this array up to index 20 (level_19 to level_21 go to limbo_7).
    /// </summary>
    public string[] levelNames = { "level_1", "level_2", "level_3", "level_4", "level_5", "level_6", "level_7", "level_8", "level_9", "level_10", "level_11", "level_12", "level_13", "level_14" ,"level_15b", "level_16", "level_17", "level_18", "level_19", "level_20", "level_21"};



    /// <summary>
    /// Objects revealed by a life pickup. Only index 0 is used in tutorial_3, while the limbo
    /// scenes use indices 0 to 2, so the array needs three entries there.
    /// </summary>
    public GameObject[] gameObjects;
    /// <summary>
    /// Switched on by a LightItem pickup; nothing here switches it off.
    /// </summary>
    public Light myLight;
    int key = 0;
    string level_1;

    /// <summary>
    /// Animator on this object; its DeathAnimDx bool is set true on each death that leads to limbo.
    /// </summary>
    Animator deathdx;

    // Use this for initialization
    void Start () {
        // The static death flag keeps its value from the scene that was left, so it is cleared at
        // every scene start.
        PlayerMovements.isDead = false;
        deathdx = GetComponent<Animator>();
        // Shows whatever PlayerData already holds, so the lives for this scene must be loaded
        // before this runs.
        UpdateUI();

		// In tutorial_3 lives always start at zero, in memory and in the saved prefs, so reaching
		// three there depends only on life items picked up in this scene.
		if(SceneManager.GetActiveScene().name == "tutorial_3")
        {
            PlayerData.Lives = 0;
            PlayerPrefs.SetInt("Lives", PlayerData.Lives);
            UpdateUI();
        }

    }
    
    /// <summary>
    /// The three-second wait leaves time for the death animation and sound started by the caller
    /// before limbo loads. LoadScene completes on the next frame, so the lives reset and isDead
    /// clear that follow still run here, and lives are 0 in memory and in PlayerPrefs when limbo
    /// opens.
    /// </summary>
    IEnumerator Limbo()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    /// <summary>
    /// Used for levelNames[3] to [5]; Limbo3 to Limbo7 each cover the next group of three in order,
    /// with the same steps as Limbo.
    /// </summary>
    IEnumerator Limbo2()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_2");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    IEnumerator Limbo3()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_3");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    IEnumerator Limbo4()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_4");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    IEnumerator Limbo5()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_5");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    IEnumerator Limbo6()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_6");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    IEnumerator Limbo7()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_7");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    /// <summary>
    /// Looks up the player_ui-tagged object on every call and writes, for example, "x3" for 3
    /// lives. If the scene has no such object with a Text, the call throws, so every scene using
    /// this component needs one.
    /// </summary>
    void UpdateUI()
    {
        GameObject.FindWithTag("player_ui").GetComponent<Text>().text = "x" + PlayerData.Lives;
    }

    /// <summary>
    /// A collider has a single tag, so at most one of the tag branches below runs per trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        

        if (collider.gameObject.tag == "gem")
        {
            Destroy(collider.gameObject);
            // Gems go up in memory only; this handler does not save them.
            PlayerData.Gems++;
        }


        // A life pickup is saved to PlayerPrefs at once, so the higher count survives the reloads
        // and limbo trips triggered elsewhere in this class.
        if (collider.gameObject.tag == "LifeItem")
        {
            Destroy(collider.gameObject);
            PlayerData.Lives++;

            PlayerPrefs.SetInt("Lives", PlayerData.Lives);

            UpdateUI();

            // Lives must equal 3, so pickups that take lives past 3 reveal nothing more.
            if (SceneManager.GetActiveScene().name == "tutorial_3" && PlayerData.Lives == 3)
            {
                gameObjects[0].SetActive(true);
            }

            // Each limbo scene n (limbo counting as 1) matches saved levelReached values 3n, 3n+1
            // and 3n+2 or more. For example, in limbo_2 a levelReached of 6 shows gameObjects[0],
            // 7 shows [1], and 8 or higher shows [2]. A lower value, including the 0 returned when
            // the key was never saved, shows nothing.
            if (SceneManager.GetActiveScene().name == "limbo" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 3)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 4)
                {
                    gameObjects[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") >= 5)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "limbo_2" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 6)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 7)
                {
                    gameObjects[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") >= 8)
                {
                    gameObjects[2].SetActive(true);
                }
            }


            if (SceneManager.GetActiveScene().name == "limbo_3" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 9)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 10)
                {
                    gameObjects[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") >= 11)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "limbo_4" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 12)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 13)
                {
                    gameObjects[1].SetActive(true);
                }
                else if(PlayerPrefs.GetInt("levelReached") >= 14)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "limbo_5" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 15)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 16)
                {
                    gameObjects[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") >= 17)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "limbo_6" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 18)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 19)
                {
                    gameObjects[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") >= 20)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "limbo_7" && PlayerData.Lives == 3)
            {
                if (PlayerPrefs.GetInt("levelReached") == 21)
                {
                    gameObjects[0].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") == 22)
                {
                    gameObjects[1].SetActive(true);
                }
                else if (PlayerPrefs.GetInt("levelReached") >= 23)
                {
                    gameObjects[2].SetActive(true);
                }
            }

        }
        // The light stays on for the rest of the scene; reloading the scene brings back its own
        // starting setting.
        if (collider.gameObject.tag == "LightItem")
        {
            Destroy(collider.gameObject);
            myLight.enabled = true;
         }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        string CollidedWith = coll.collider.gameObject.tag;


        // limbokiller restarts the current scene and drops lives to zero. The load happens next
        // frame, so the reset after it still runs and the reloaded scene starts with 0 lives.
        if (CollidedWith == "limbokiller")
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            PlayerData.Lives = 0;
            PlayerPrefs.SetInt("Lives", PlayerData.Lives);
            UpdateUI();
        }

        // restarter reloads the scene and leaves lives unchanged.
        if (CollidedWith == "restarter")
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
         }

        if (CollidedWith == "avoid_me")
        {

            // avoid_me costs one life, which is saved and shown before any reload or death
            // sequence.
            PlayerData.Lives--;
            PlayerPrefs.SetInt("Lives", PlayerData.Lives);
            UpdateUI();


            if(PlayerData.Lives > 0)
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }

            // Lives of 1 or less start the death sequence. For example, a hit at 1 life leaves 0,
            // so the reload above is skipped and only the delayed limbo load runs.
            if (PlayerData.Lives <= 1)
            {
                // The scene name is matched against levelNames in groups of three, and each group
                // starts its own Limbo coroutine. A scene not in levelNames, such as a tutorial,
                // gets no death sequence here.
                if (SceneManager.GetActiveScene().name == levelNames[0] || SceneManager.GetActiveScene().name == levelNames[1] || SceneManager.GetActiveScene().name == levelNames[2])
                {
                    // isDead stays true until the chosen Limbo coroutine clears it after its wait.
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo());
                }

                if (SceneManager.GetActiveScene().name == levelNames[3] || SceneManager.GetActiveScene().name == levelNames[4] || SceneManager.GetActiveScene().name == levelNames[5])
                {
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo2());
                }

                if (SceneManager.GetActiveScene().name == levelNames[6] || SceneManager.GetActiveScene().name == levelNames[7] || SceneManager.GetActiveScene().name == levelNames[8])
                {
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo3());
                }

                if (SceneManager.GetActiveScene().name == levelNames[9] || SceneManager.GetActiveScene().name == levelNames[10] || SceneManager.GetActiveScene().name == levelNames[11])
                {
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo4());
                }

                if (SceneManager.GetActiveScene().name == levelNames[12] || SceneManager.GetActiveScene().name == levelNames[13] || SceneManager.GetActiveScene().name == levelNames[14])
                {
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo5());
                }

                if (SceneManager.GetActiveScene().name == levelNames[15] || SceneManager.GetActiveScene().name == levelNames[16] || SceneManager.GetActiveScene().name == levelNames[17])
                {
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo6());
                }

                if (SceneManager.GetActiveScene().name == levelNames[18] || SceneManager.GetActiveScene().name == levelNames[19] || SceneManager.GetActiveScene().name == levelNames[20])
                {
                    PlayerMovements.isDead = true;
                    deathdx.SetBool("DeathAnimDx", true);
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(Limbo7());
                }

            }
            


        }
    }

   
}
