/*
 * Handles the illusion level. It fades hidden platforms while the player stands in their triggers,
 * returns to level_1 on one platform, and uses a static flag to change the opening line after the
 * player hits a hazard.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_3 : MonoBehaviour
{

    public GameObject[] illusions;
    public GameObject[] illusionsTrigger;
    /// <summary>
    /// This field is static, so it survives scene reloads. That is how Start in a reloaded scene
    /// can tell that the previous attempt hit an "avoid_me" object.
    /// </summary>
    static bool hasCollided = false;

    // Use this for initialization
    void Start()
    {
        // The flag is cleared right after the alternate line is shown, so the line appears only on
        // the first start after a hit.
        if (hasCollided)
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "Ahahaha, did I say \"an illusion?\"\nI actually meant some illusions.";

            hasCollided = false;
        }
        else
        {
            GameObject.FindWithTag("Ad").GetComponent<Text>().text = "just an illusion.";

        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.gameObject.tag == "tutorial_platform2")
        {
            SceneManager.LoadScene("level_1");
        }

        if (coll.collider.gameObject.CompareTag("avoid_me"))
        {
            hasCollided = true;
            // Clearing the static hint flag lets the trigger handlers below change the illusion
            // colours again, even if an ad hint had been shown before.
            PlayAd.hintOn = false;

        }

    }


    void OnTriggerEnter2D(Collider2D coll)
    {

        // While the hint from PlayAd is on, the illusions keep the tint PlayAd applied, because
        // these handlers skip their colour changes. Index i in illusionsTrigger pairs with index i
        // in illusions.
        if (!PlayAd.hintOn)
        {
            if (coll.gameObject == illusionsTrigger[0])
            {
                // An alpha of 0.75 makes the matched illusion partly see-through while the player
                // is inside its trigger.
                illusions[0].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.75f);

            }

            if (coll.gameObject == illusionsTrigger[1])
            {
                illusions[1].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.75f);
            }

            if (coll.gameObject == illusionsTrigger[2])
            {
                illusions[2].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.75f);
            }

        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {

        if (!PlayAd.hintOn)
        {
            if (coll.gameObject == illusionsTrigger[0])
            {
                // On exit, full opacity is restored. Each trigger undoes only the fade its own
                // enter set.
                illusions[0].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

            }

            if (coll.gameObject == illusionsTrigger[1])
            {
                illusions[1].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            }

            if (coll.gameObject == illusionsTrigger[2])
            {
                illusions[2].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            }

        }

    }

}
