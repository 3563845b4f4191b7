/*
 * Shows a fixed taunt in the object tagged "Ad" when FailHint is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Limbostuff : MonoBehaviour {

   

    public void FailHint()
    {
        GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Hahahaha, you really tried? Cute.";
    }
}
