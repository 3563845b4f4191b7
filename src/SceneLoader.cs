/*
 * Scene switching for UI buttons: a fixed level-menu scene, or any named scene loaded
 * asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public void StartMenuLevels()
    {
        SceneManager.LoadScene("KnightsOfPlatform");
        // LoadScene finishes on the next frame, so this check sees whichever scene was active when
        // the button was pressed.
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("KnightsOfPlatform"))
        {
            Destroy(GameObject.FindWithTag("player_ui"));
        }
    }
    public void LoadScene(string name)
    {
        SceneManager.LoadSceneAsync(name);
    }
}
