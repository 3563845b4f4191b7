/*
 * Moves a mob sideways every frame with a random particle colour. All mobs share one speed, and
 * every mob stops while the game's time-stop flag is set.
 */
using System;
using UnityEngine;


public class MobLevel15Behavior : MonoBehaviour
{
    /// <summary>
    /// Static, so changing speed affects every mob at once.
    /// </summary>
    public static float speed = 0.08f;
    public int randomUpdate;
    public Color colour;
    public bool left;


    public void Start()
    {
        // The integer Range excludes its upper bound, so this is a value from 1 to 10.
        randomUpdate = UnityEngine.Random.Range(1, 11);
        // Each channel is drawn from 0.2 to 1, which keeps the colour away from black. The colour
        // is applied to the first ParticleSystem found on this object or its children.
        colour = new Color(UnityEngine.Random.Range(0.2f, 1f), UnityEngine.Random.Range(0.2f, 1f), UnityEngine.Random.Range(0.2f, 1f));

        var particle = gameObject.GetComponentInChildren<ParticleSystem>();
        var mainModule = particle.main;
        mainModule.startColor = colour;




    }

    public void Update()
    {

        // Movement is per frame: 0.08 units a frame, to the left when left is false and to the
        // right when it is true.
        if (!left && !GameController.timeStop)
        {

            gameObject.transform.Translate(-speed, 0f, 0f);
        }
        if (left && !GameController.timeStop)
        {
            gameObject.transform.Translate(speed, 0f, 0f);
        }
    }
}
