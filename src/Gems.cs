using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Gems : MonoBehaviour
{
    public GameObject gemstext;
    public GameObject congratztext;
    public Button gembutton;

    public static float seconds;
    public static float timer;
    
    void Start()
    { 
        gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;
    }
    /// <summary>
    /// Disables the button right away so a second press cannot add another five gems; Delay2
    /// brings it back.
    /// </summary>
    public void FreeGems()
    {
        StartCoroutine(Delay());
        StartCoroutine(Delay2());
        gembutton.interactable = false;
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(2f);

        PlayerData.Gems += 5;
        // Gem count is stored through ZPlayerPrefs and saved at once so the reward survives a
        // restart.
        ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);

        gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;
        ZPlayerPrefs.Save();

        congratztext.GetComponent<Text>().text = "congratulations!\nyou have gained 5 gems!";
        congratztext.GetComponent<Animation>().Play();
    }

    /// <summary>
    /// Re-enables the button ten minutes after FreeGems.
    /// </summary>
    IEnumerator Delay2()
    {
        yield return new WaitForSeconds(600f);

        gembutton.interactable = true;
    }
}
