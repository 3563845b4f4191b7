/*
 * Each frame, makes lifeButton pressable while lives are 1 or fewer and locks it at 2 or more.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableLifeButton : MonoBehaviour
{
    public Button lifeButton;
    void Update()
    {
        if (PlayerData.Lives <= 1)
        {
            lifeButton.interactable = true;
        }
        else if (PlayerData.Lives >= 2)
        {
            lifeButton.interactable = false;
        }
    }
}
