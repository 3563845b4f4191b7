/*
 * Gives the player a life refill through a video ad. If no ad is ready, a message asks for an
 * internet connection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LifeButtonScript : MonoBehaviour
{

	public void LifeButton()
	{
		if (!Advertisement.IsReady())
		{
			GameObject.FindWithTag("Ad").GetComponent<Text>().text = "You need internet connection to show the hint";
		}
		else
		{

            // The coroutine starts before Show, so its two-second timer runs at the same time as
            // the ad.
            StartCoroutine(ShowLater());


            Advertisement.Show();
		}

	}

    IEnumerator ShowLater()
    {
        yield return new WaitForSeconds((float)2);

        // Lives are set to exactly 3, not increased by 3, and then stored in PlayerPrefs.
        PlayerData.Lives = 3;
        PlayerPrefs.SetInt("Lives", PlayerData.Lives);

    }



}
