/*
 * Runs a fixed timeline for this level from four coroutines that Start launches together. Every
 * delay is measured from Start, so they overlap rather than run one after another. A temporary
 * portal appears, then a runner sprite, then five gems, then the achievement object, and finally a
 * permanent portal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level15b : MonoBehaviour
{

    public GameObject portalEnd;
    public GameObject clonePortalEnd;
    public GameObject pixellatedRunner;
    public GameObject[] gems;
    public GameObject nightmareModeAchievement;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(PortalEnd());
        StartCoroutine(FinalPortalEnd());
        StartCoroutine(GemSpawn());
        StartCoroutine(NightmareAchievement());
    }

    IEnumerator PortalEnd()
    {


        // At 115 seconds a portal copy appears at (0, -5) and is destroyed 12 seconds later, at
        // 127 seconds.
        yield return new WaitForSeconds((float)115);

        GameObject clonePortalEnd = Instantiate(portalEnd, new Vector2(0f, -5f), Quaternion.identity);
        clonePortalEnd.tag = "level_15";
        Destroy(clonePortalEnd, 12f);


        // This wait is counted from the spawn, so the runner shows from 175 to 190 seconds.
        yield return new WaitForSeconds(60f);

        pixellatedRunner.SetActive(true);

        yield return new WaitForSeconds(15f);

        pixellatedRunner.SetActive(false);


    }



    IEnumerator FinalPortalEnd()
    {


        yield return new WaitForSeconds((float)280);

        GameObject clonePortalEnd = Instantiate(portalEnd, new Vector2(0f, -5f), Quaternion.identity);
        clonePortalEnd.tag = "level_15";






    }

    /// <summary>
    /// Waiting 279.9 seconds activates the achievement object 0.1 seconds before FinalPortalEnd
    /// spawns the lasting portal at 280.
    /// </summary>
    IEnumerator NightmareAchievement()
    {

        yield return new WaitForSeconds(279.9f);

        nightmareModeAchievement.SetActive(true);

    }

    /// <summary>
    /// Gems appear two seconds apart, at 252, 254, 256, 258 and 260 seconds. gems needs at least
    /// five elements.
    /// </summary>
    IEnumerator GemSpawn()
    {
        yield return new WaitForSeconds((float)252);

        gems[0].SetActive(true);

        yield return new WaitForSeconds((float)2);

        gems[1].SetActive(true);

        yield return new WaitForSeconds((float)2);

        gems[2].SetActive(true);

        yield return new WaitForSeconds((float)2);

        gems[3].SetActive(true);

        yield return new WaitForSeconds((float)2);

        gems[4].SetActive(true);

    }

}
