/*
 * Lets the player gain a life and return to the KnightsOfPlatform scene, first from a free escape
 * allowance and then by watching an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
public class Escape : MonoBehaviour
{
    public GameObject escapeText;
    /// <summary>
    /// Static, so the remaining escapes carry across scene loads for the session. It is not saved
    /// to PlayerPrefs, so it starts at 3 again on each launch.
    /// </summary>
    public static int escape = 3;
    public void Awake()
    {
        escapeText.GetComponent<Text>().text = ("escape - " + escape);

        Debug.Log("escape left : " + escape);
    }
    public void Escaping()
    {

        if (escape > 0)
        {
            escape--;


            PlayerData.Lives++;
            PlayerPrefs.SetInt("Lives", PlayerData.Lives);
            GameObject.FindWithTag("player_ui").GetComponent<Text>().text = "x" + PlayerData.Lives;
            SceneManager.LoadScene("KnightsOfPlatform");
        }
        else if (escape <= 0)
        {
            // With no escapes left, a life is granted only when an ad is ready. Otherwise the
            // Ad-tagged text explains why, and lives and scene stay as they are.
            if (!Advertisement.IsReady())
            {
                GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Ad is not ready or \n your lack of internet connection to show the ad";
            }
            else if (Advertisement.IsReady())
            {
                PlayerData.Lives++;
                PlayerPrefs.SetInt("Lives", PlayerData.Lives);
                GameObject.FindWithTag("player_ui").GetComponent<Text>().text = "x" + PlayerData.Lives;
                Advertisement.Show();
                SceneManager.LoadScene("KnightsOfPlatform");
            }

        }


    }
}
