/*
 * Shop for four skins bought with gems. Awake loads each skin's flag from ZPlayerPrefs into
 * PlayerData and locks the buttons of skins already owned. Each unlock method checks that the skin
 * is not owned and that there are enough gems: 50 for most, 100 for gray. It then takes the gems,
 * stores the new gem count and flag, locks the button, updates the labels and saves. The arrays
 * are indexed in a fixed order: 0 lightBlue, 1 fuchsia, 2 green, 3 gray.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skins : MonoBehaviour
{
    public Text[] boughtSkin;
    public Button[] skinButton;
    public Text gemstext;
    public void Awake()
    {
        PlayerData.lightBlue = ZPlayerPrefs.GetInt("lightBlue", PlayerData.lightBlue, true);
        PlayerData.fuchsia = ZPlayerPrefs.GetInt("fuchsia", PlayerData.fuchsia, true);
        PlayerData.green = ZPlayerPrefs.GetInt("green", PlayerData.green, true);
        PlayerData.gray = ZPlayerPrefs.GetInt("gray", PlayerData.gray, true);
        // A flag of 1 means owned: the button is locked and the label points to the character
        // options.
        if (PlayerData.lightBlue == 1)
        {
            skinButton[0].interactable = false;
            boughtSkin[0].GetComponent<Text>().text = "unlocked!\ncheck char's options.";
        }
        if (PlayerData.fuchsia == 1)
        {
            skinButton[1].interactable = false;
            boughtSkin[1].GetComponent<Text>().text = "unlocked!\ncheck char's options.";
        }
        if (PlayerData.green == 1)
        {
            skinButton[2].interactable = false;
            boughtSkin[2].GetComponent<Text>().text = "unlocked!\ncheck char's options.";
        }
        if (PlayerData.gray == 1)
        {
            skinButton[3].interactable = false;
            boughtSkin[3].GetComponent<Text>().text = "unlocked!\ncheck char's options.";
        }
    }
    public void UnlockLightBlueSkin()
    {
        // Needs a flag of 0 and at least 50 gems: 70 gems become 20, while 40 gems leave
        // everything as it was.
        if (PlayerData.lightBlue == 0 && PlayerData.Gems >= 50)
        {
            PlayerData.Gems -= 50;
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            PlayerData.lightBlue = 1;
            ZPlayerPrefs.SetInt("lightBlue", 1);
            skinButton[0].interactable = false;
            gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;
            boughtSkin[0].GetComponent<Text>().text = "unlocked!";
            // Saving after both SetInt calls writes the gem count and the skin flag together.
            ZPlayerPrefs.Save();
        }
    }

    public void UnlockFuchsiaSkin()
    {
        if (PlayerData.fuchsia == 0 && PlayerData.Gems >= 50)
        {
            PlayerData.Gems -= 50;
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            PlayerData.fuchsia = 1;
            ZPlayerPrefs.SetInt("fuchsia", 1);
            skinButton[1].interactable = false;
            gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;
            boughtSkin[1].GetComponent<Text>().text = "unlocked!";
            ZPlayerPrefs.Save();
        }
    }

    public void UnlockGreenSkin()
    {
        if (PlayerData.green == 0 && PlayerData.Gems >= 50)
        {
            PlayerData.Gems -= 50;
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            PlayerData.green = 1;
            ZPlayerPrefs.SetInt("green", 1);
            skinButton[2].interactable = false;
            gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;
            boughtSkin[2].GetComponent<Text>().text = "unlocked!";
            ZPlayerPrefs.Save();
        }
    }

    public void UnlockGraySkin()
    {
        // The gray skin costs 100 instead of 50: 120 gems become 20.
        if (PlayerData.gray == 0 && PlayerData.Gems >= 100)
        {
            PlayerData.Gems -= 100;
            ZPlayerPrefs.SetInt("Gems", PlayerData.Gems);
            PlayerData.gray = 1;
            ZPlayerPrefs.SetInt("gray", 1);
            skinButton[3].interactable = false;
            gemstext.GetComponent<Text>().text = "x" + PlayerData.Gems;
            boughtSkin[3].GetComponent<Text>().text = "unlocked!";
            ZPlayerPrefs.Save();
        }
    }
}
