/*
 * Toggles the pause canvas. On opening, it shows one set of three touch buttons chosen by
 * ControlOptionButton.controlOption; it leaves time and audio alone.
 */
using UnityEngine;

public class GameControllerLevel7 : MonoBehaviour {
    /// <summary>
    /// Needs six entries: indices 0 to 2 are shown for option 1 and 3 to 5 for option 0. Any other
    /// option value shows none.
    /// </summary>
    public GameObject[] touchbuttons;
    public Transform canvas;

    public void Pause()
    {
        if (!canvas.gameObject.activeInHierarchy)
        {
            canvas.gameObject.SetActive(true);

            if (ControlOptionButton.controlOption == 1)
            {
                touchbuttons[0].SetActive(true);
                touchbuttons[1].SetActive(true);
                touchbuttons[2].SetActive(true);
            }
            else if (ControlOptionButton.controlOption == 0)
            {
                touchbuttons[3].SetActive(true);
                touchbuttons[4].SetActive(true);
                touchbuttons[5].SetActive(true);
            }

        }
        else
        {
            // Closing hides all six buttons, whichever set was shown.
            canvas.gameObject.SetActive(false);
            touchbuttons[0].SetActive(false);
            touchbuttons[1].SetActive(false);
            touchbuttons[2].SetActive(false);
            touchbuttons[3].SetActive(false);
            touchbuttons[4].SetActive(false);
            touchbuttons[5].SetActive(false);
         }
    }

}
