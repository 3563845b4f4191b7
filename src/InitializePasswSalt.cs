/*
 * Sets up ZPlayerPrefs with its password and salt in Awake, then loads the saved gems, or 0 if
 * none.
 */
using UnityEngine;

public class InitializePasswSalt : MonoBehaviour
{
    void Awake()
    {

        ZPlayerPrefs.Initialize("PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER");
        PlayerData.Gems = ZPlayerPrefs.GetInt("Gems", 0 , true);
    }
}
