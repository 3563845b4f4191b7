/*
 * Opens the address held in Android_Rate_URL when the rate button is pressed.
 */
using UnityEngine;

public class RateButton : MonoBehaviour
{
    private string Android_Rate_URL = "https://play.google.com/store/apps/details?id=com.brarania.TriptoHell";
    public void PressedRateButton()
    {
        Application.OpenURL(Android_Rate_URL);
    }
}
