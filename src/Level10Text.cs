/*
 * Swaps the instruction text as the player enters marker triggers placed along the level, and
 * grants an achievement flag at the last marker.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level10Text : MonoBehaviour
{
    public GameObject[] textTrigger;
    public GameObject Instructions;

    /// <summary>
    /// Every call checks the entering collider against all seven slots, so textTrigger needs at
    /// least seven elements or indexing throws even when an earlier slot matches.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject == textTrigger[0])
        {
            Instructions.GetComponent<Text>().text = "What are you doing here?";

        }

        if (coll.gameObject == textTrigger[1])
        {
            Instructions.GetComponent<Text>().text = "You won't make it to the end...";

        }

        if (coll.gameObject == textTrigger[2])
        {
            Instructions.GetComponent<Text>().text = "You still here?!";

        }

        if (coll.gameObject == textTrigger[3])
        {
            Instructions.GetComponent<Text>().text = "let's see now";

        }

        if (coll.gameObject == textTrigger[4])
        {
            Instructions.GetComponent<Text>().text = "Hohoho, and now?";

        }

        if (coll.gameObject == textTrigger[5])
        {
            Instructions.GetComponent<Text>().text = "...";

		}

		if (coll.gameObject == textTrigger[6])
		{
			// Slot 6 changes no text. It stores the achievement through ZPlayerPrefs and saves at
			// once, so the flag persists even if the game is closed right after.
			ZPlayerPrefs.SetInt("achievement4", 1);
			ZPlayerPrefs.Save();

		}


	}
}
