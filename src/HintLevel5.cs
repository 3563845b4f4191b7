/*
 * Help updates the hint text and moves end_Portal to a fixed position.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintLevel5 : MonoBehaviour
{
    public GameObject end_Portal;
    public Text HelpText;

    /// <summary>
    /// Static and never cleared here, so once Help runs it stays true for the session.
    /// </summary>
    public static bool ad_Enabled = false;

    public void Help()
    {
        ad_Enabled = true;
        HelpText.GetComponent<Text>().text = "The ending portal \n will show much earlier now!";

        if (ad_Enabled)
        {
            end_Portal.GetComponent<Transform>().position = new Vector3(247.0f, -1.5f, 10.0f); 
        }
    }
}
