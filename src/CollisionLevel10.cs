/*
 * Handles the player's trigger pickups and solid collisions: gems, extra lives, hazards, a bubble
 * shield and the move to a limbo scene after the last life. Lives live in the static PlayerData,
 * are saved to PlayerPrefs on each change, and UpdateUI repaints the tagged counter afterwards.
 * Losing the last life sets PlayerMovements.isDead, plays the death animation and starts one of
 * five coroutines that wait three seconds before loading the limbo scene for the current level
 * group. In a limbo scene, collecting a life that brings the count to exactly three reveals one of
 * three objects chosen by levelReached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CollisionLevel10 : MonoBehaviour
{
    public GameObject[] gameObjects;
    private string level_1;

    /// <summary>
    /// Scene names grouped in threes: indices 0 to 2 send a dying player to limbo, 3 to 5 to
    /// limbo_2, 6 to 8 to limbo_3, 9 to 11 to limbo_4, and 12 to 14 to limbo_5.
    /// </summary>
    public string[] levelNames = new string[]{"level_1","level_2","level_3","level_4","level_5","level_6","level_7","level_8","level_9","level_10","level_11","level_12","level_13","level_14","level_15"};

    /// <summary>
    /// Animator on this same object. Setting its DeathAnimDx flag plays the death animation.
    /// </summary>
    private Animator deathdx;

    /// <summary>
    /// Visual for the HintLevel10 shield. It is hidden when the shield absorbs a hit.
    /// </summary>
    public GameObject bubble;
    void Start()
    {
        // Clears the death flag set before the previous scene change, so this scene starts with
        // the player alive.
        PlayerMovements.isDead = false;
        deathdx = GetComponent<Animator>();

        UpdateUI();
    }

    /// <summary>
    /// Waits three seconds so the death animation can play, then requests the limbo scene. The
    /// other four Limbo coroutines differ only in the scene they load.
    /// </summary>
    private IEnumerator Limbo()
    {
        yield return new WaitForSeconds(3f);
        // LoadScene takes effect at the end of the frame, so the lines below still run on this
        // object first.
        SceneManager.LoadScene("limbo");
        // Lives is forced to 0 and saved, so the limbo scene starts with none.
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives",PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    private IEnumerator Limbo2()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_2");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives",PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }
    private IEnumerator Limbo3()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_3");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives",PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }
    private IEnumerator Limbo4()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_4");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives",PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }
    private IEnumerator Limbo5()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("limbo_5");
        PlayerData.Lives = 0;
        PlayerPrefs.SetInt("Lives",PlayerData.Lives);
        UpdateUI();
        PlayerMovements.isDead = false;
    }

    void UpdateUI()
    {
        // Example: with 2 lives the counter reads "x2". This needs an active object tagged
        // player_ui that has a Text component.
        GameObject.FindWithTag("player_ui").GetComponent<Text>().text = "x" + PlayerData.Lives;
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        
        if(collider.gameObject.tag == "gem")
        {
            Destroy(collider.gameObject);
            // Gems are counted only in memory. Unlike lives, they are not saved here.
            PlayerData.Gems += 1;
        }

        if(collider.gameObject.tag == "LifeItem")
        {
            Destroy(collider.gameObject);
            PlayerData.Lives += 1;
            PlayerPrefs.SetInt("Lives",PlayerData.Lives);
            UpdateUI();

            // The unlock check runs only when this pickup brings lives to exactly 3. In limbo,
            // levelReached 3 shows gameObjects[0], 4 shows [1], and 5 or more shows [2]. Each
            // later limbo scene uses the same pattern shifted by 3; for example, limbo_2 uses 6,
            // 7, and 8 or more.
            if(SceneManager.GetActiveScene().name == "limbo" && PlayerData.Lives == 3)
            {
                if(PlayerPrefs.GetInt("levelReached") == 3)
                {
                    gameObjects[0].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") == 4)
                {
                    gameObjects[1].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") >= 5)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if(SceneManager.GetActiveScene().name == "limbo_2" && PlayerData.Lives == 3)
            {
                if(PlayerPrefs.GetInt("levelReached") == 6)
                {
                    gameObjects[0].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") == 7)
                {
                    gameObjects[1].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") >= 8)
                {
                    gameObjects[2].SetActive(true);
                }
            }

                if(SceneManager.GetActiveScene().name == "limbo_3" && PlayerData.Lives == 3)
            {
                if(PlayerPrefs.GetInt("levelReached") == 9)
                {
                    gameObjects[0].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") == 10)
                {
                    gameObjects[1].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") >= 11)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if(SceneManager.GetActiveScene().name == "limbo_4" && PlayerData.Lives == 3)
            {
                if(PlayerPrefs.GetInt("levelReached") == 12)
                {
                    gameObjects[0].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") == 13)
                {
                    gameObjects[1].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") >= 14)
                {
                    gameObjects[2].SetActive(true);
                }
            }

            if(SceneManager.GetActiveScene().name == "limbo_5" && PlayerData.Lives == 3)
            {
                if(PlayerPrefs.GetInt("levelReached") == 15)
                {
                    gameObjects[0].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") == 16)
                {
                    gameObjects[1].SetActive(true);
                }else if(PlayerPrefs.GetInt("levelReached") >= 17)
                {
                    gameObjects[2].SetActive(true);
                }
            }
        }

         if(collider.gameObject.tag == "LightItem")
        {
            Destroy(collider.gameObject);
        }

        
        
    }

    private void OnCollisionEnter2D(Collision2D coll) 
    {
        string tag = coll.collider.gameObject.tag;

        if(tag == "limbokiller")
        {  
            // The reload is only requested here, so lives are still zeroed and saved in this frame
            // before the scene changes.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);   
            PlayerData.Lives = 0; 
            PlayerPrefs.SetInt("Lives",PlayerData.Lives);
            UpdateUI();
        }

        if(tag == "restarter")
        {
            // Restarts the scene without touching lives.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        if(tag == "avoid_me")
        {
            // An active shield absorbs the hit: the shield is cleared, its visual is hidden, and
            // no life is lost.
            if(HintLevel10.Bubble == true)
            {
                HintLevel10.Bubble = false;
                bubble.SetActive(false);
            }else if(HintLevel10.Bubble == false)
            {
                PlayerData.Lives -= 1;
                PlayerPrefs.SetInt("Lives",PlayerData.Lives);
                UpdateUI();

                // With lives left, the same scene is replayed. For example, 2 lives before the hit
                // leaves 1 and reloads.
                if(PlayerData.Lives > 0)
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }else if(PlayerData.Lives <= 1)
                    {
                        // At most one group can match the scene name. A scene not in levelNames
                        // starts no death sequence, and the player stays in place with zero lives.
                        if(SceneManager.GetActiveScene().name == levelNames[0] || SceneManager.GetActiveScene().name == levelNames[1] || SceneManager.GetActiveScene().name == levelNames[2])
                        {
                            // isDead stays true until the coroutine or the next scene's Start
                            // clears it.
                            PlayerMovements.isDead = true;
                            deathdx.SetBool("DeathAnimDx",true);
                            StartCoroutine(Limbo());
                        }

                        if(SceneManager.GetActiveScene().name == levelNames[3] || SceneManager.GetActiveScene().name == levelNames[4] || SceneManager.GetActiveScene().name == levelNames[5])
                        {
                            PlayerMovements.isDead = true;
                            deathdx.SetBool("DeathAnimDx",true);
                            StartCoroutine(Limbo2());
                        }

                        if(SceneManager.GetActiveScene().name == levelNames[6] || SceneManager.GetActiveScene().name == levelNames[7] || SceneManager.GetActiveScene().name == levelNames[8])
                        {
                            PlayerMovements.isDead = true;
                            deathdx.SetBool("DeathAnimDx",true);
                            StartCoroutine(Limbo3());
                        }

                        if(SceneManager.GetActiveScene().name == levelNames[9] || SceneManager.GetActiveScene().name == levelNames[10] || SceneManager.GetActiveScene().name == levelNames[11])
                        {
                            PlayerMovements.isDead = true;
                            deathdx.SetBool("DeathAnimDx",true);
                            StartCoroutine(Limbo4());
                        }

                        if(SceneManager.GetActiveScene().name == levelNames[12] || SceneManager.GetActiveScene().name == levelNames[13] || SceneManager.GetActiveScene().name == levelNames[14])
                        {
                            PlayerMovements.isDead = true;
                            deathdx.SetBool("DeathAnimDx",true);
                            StartCoroutine(Limbo5());
                        }
                    }
            }  
        }
    }
    
}
