/*
 * On Start, shows the lives from PlayerData as "x" plus the number, in the Text on the object
 * tagged player_ui.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopLives : MonoBehaviour
{
    void Start()
    {
        UpdateUI();
    }
    private void UpdateUI()
        {
            GameObject.FindWithTag("player_ui").GetComponent<Text>().text = "x" + PlayerData.Lives;
    }
}
