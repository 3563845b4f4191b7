/*
 * Trades 5 gems for one extra life. Only a player with 4 lives or fewer can buy. The trade updates
 * the stored values and the on-screen counters.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Lifegems : MonoBehaviour
{

    public GameObject CanBeUsedOnly;
    public GameObject gemstext;

    public void freeLife()
    {

        // Checks run in order: too many lives first, then too few gems. Only one message is shown
        // per call.
        if (PlayerData.Lives > 4)
        {
            CanBeUsedOnly.GetComponent<Text>().text = "Can be used only if your lives are 4 or less.";
        }
        else
        {


            if (PlayerData.Gems < 5)
            {
                CanBeUsedOnly.GetComponent<Text>().text = "Not enough gems.";
            }
            else
            {

                if (PlayerData.Gems >= 5)
                {

                    // With 7 gems and 3 lives, this leaves 2 gems and 4 lives. Gems go through
                    // ZPlayerPrefs and lives through PlayerPrefs, so the two are stored
                    // separately.
                    PlayerData.Gems -= 5;

					ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);

                    // The gem counter is redrawn from the new total in the format "x2".
                    gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;

                    PlayerData.Lives += 1;
                    PlayerPrefs.SetInt("Lives", PlayerData.Lives);
					// The success message is set before the lives label is updated. If no
					// "player_ui" object is active, only the stored values and the gem label
					// change.
					CanBeUsedOnly.GetComponent<Text>().text = "Successfully bought!";

                    // FindWithTag does not find inactive objects, so a missing or inactive label
                    // gives null here and is left alone.
                    if (GameObject.FindWithTag("player_ui") != null)
                    {
                        GameObject.FindWithTag("player_ui").GetComponent<Text>().text = "x" + PlayerData.Lives;
                    }
                    else
                    {

                    }



                }





            }

        }



    }


}
