/*
 * Help shows a protective bubble and sets the static Bubble flag, but only while PlayAd reports an
 * ad ready; otherwise it does nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class HintLevel10 : MonoBehaviour
{
    public Text HelpText;
    public GameObject bubble;


    /// <summary>
    /// Static, so it keeps its value across scene loads.
    /// </summary>
    public static bool Bubble = false;


    public void Help()
    {
        if (PlayAd.advertReady)
        {
            HelpText.GetComponent<Text>().text = "This bubble will protect you \nfor one time!";
            bubble.SetActive(true);
            Bubble = true; 
        }
    }

   
    
    
}
