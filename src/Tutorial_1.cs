/*
 * Runs the first tutorial. Hazards reload it, and the goal platform moves on to tutorial_2 while
 * recording first-time progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Tutorial_1 : MonoBehaviour {

	public void Start () {

        // A missing key reads as 0, the value meaning this tutorial has not been cleared before.
        PlayerData.firstRun = PlayerPrefs.GetInt("firstRun");

    }

    public void JumpTutorial()
    {

        GameObject text = GameObject.FindGameObjectWithTag("trytojumptag");

        if (text != null)
            text.GetComponent<Text>().text = "Well done! Now try to jump on the Platform!\n Note that you can double jump!";

       
    }


    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.gameObject.tag == "avoid_me")
        {
            SceneManager.LoadScene("tutorial_1"); ;
        }

        if (coll.collider.gameObject.tag == "tutorial_platform1")
        {
            // A first clear unlocks levelReached 2 and sets firstRun to 1, the value Tutorial_2
            // checks at its first gate. LoadScene takes effect on the next frame, so the write
            // after it still runs.
            if (PlayerData.firstRun == 0)
            {
                PlayerPrefs.SetInt("levelReached", 2);
                SceneManager.LoadScene("tutorial_2");

                PlayerPrefs.SetInt("firstRun", 1);
            }

            else
            {
                
                SceneManager.LoadScene("tutorial_2");
            }

        }
    }
}
