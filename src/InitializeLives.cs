/*
 * Loads the saved life count into PlayerData on start, using 1 when no Lives key exists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InitializeLives : MonoBehaviour {


    void Start () {


        PlayerData.Lives = PlayerPrefs.GetInt("Lives", 1);

	}

}
