/*
 * Checks PlayerData.Lives every frame and branches on one or fewer versus two or more.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LifeButtonParticle : MonoBehaviour
{

    void Update()
    {
        if (PlayerData.Lives <= 1)
        {

        }

        if (PlayerData.Lives >= 2)
        {

        }


    }
}
