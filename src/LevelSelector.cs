/*
 * Disables the level buttons beyond the saved progress. A missing save counts as level 1 reached.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour {
    
    public Button[] levelButtons;

    void Start()
    {
        int levelReached = PlayerPrefs.GetInt("levelReached", 1);

        for (int i = 0; i < levelButtons.Length; i++)
        {	
            // Button i stands for level i+1. With levelReached 3, buttons 0 to 2 keep their state
            // and buttons 3 and up are disabled.
            if (i + 1 > levelReached)
            {
                levelButtons[i].interactable = false;
            }
        }
    }

}
