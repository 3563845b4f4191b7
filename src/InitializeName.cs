/*
 * Restores the saved character name on Awake, keeping the current ChangeName.charName when none is
 * saved.
 */
using UnityEngine;

public class InitializeName : MonoBehaviour
{
    void Awake()
    {
        ChangeName.charName = PlayerPrefs.GetString("charName", ChangeName.charName);
    }
}
