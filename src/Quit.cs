/*
 * Asks the application to quit and writes the PlayerPrefs and ZPlayerPrefs data to storage.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
        PlayerPrefs.Save();
        ZPlayerPrefs.Save();
    }
}
