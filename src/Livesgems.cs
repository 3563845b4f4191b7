/*
 * Trades 12 gems for three extra lives. Only a player with 2 lives or fewer can buy, and success
 * updates the stored values and the counters.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Livesgems : MonoBehaviour
{


    public GameObject CanBeUsedOnly;
    public GameObject gemstext;


	public void freeLives()
    {

        // The lives check runs before the gem check, so a player with 3 lives is refused even if
        // they have enough gems.
        if(PlayerData.Lives > 2)
        {
            CanBeUsedOnly.GetComponent<Text>().text = "Can be used only if your lives are 2 or less.";
        }
        else
        {


			if (PlayerData.Gems < 12)
			{
				CanBeUsedOnly.GetComponent<Text>().text = "Not enough gems.";
			}
			else
			{

				if (PlayerData.Gems >= 12)
				{

					// With 15 gems and 2 lives, this leaves 3 gems and 5 lives.
					PlayerData.Gems -= 12;

					ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);

					gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;

					PlayerData.Lives += 3;

                    PlayerPrefs.SetInt("Lives", PlayerData.Lives);

					CanBeUsedOnly.GetComponent<Text>().text = "Successfully bought!";

					// The lives label is updated only when an active "player_ui" object exists.
					// The stored Lives value changes either way.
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
