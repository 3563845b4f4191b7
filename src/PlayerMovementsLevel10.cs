/*
 * Runs the character to the right at walkVelocity every frame unless PlayerMovements.isDead is
 * set. It starts with zero gravity, and the first Jump switches gravity on and sets fixed jump and
 * walk speeds. Hits on "avoid_me" objects raise an instance counter and a static one; the static
 * one outlives reloads of the scene, and from 3 onward Start shows Help. Triggers either add a
 * coin to the on-screen score or, for the night objects, change the tint of the first character
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovementsLevel10 : MonoBehaviour
{
    public GameObject[] charSprites;
    public float walkVelocity;
    public AudioClip wing;
    public int score;
    public GameObject CoinSound;
    private Rigidbody2D rb;
    private void Start()
    {
        GetComponent<AudioSource>().clip = wing;
        GetComponent<Rigidbody2D>();
        visualScore.GetComponent<Text>().text = string.Empty + score;
        // With zero gravity the body holds its height until the first Jump sets gravityScale to 3.
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0f;
        rb = GetComponent<Rigidbody2D>();
        if (lvl10_collision >= 3)
        {
            Help.SetActive(true);
        }
    }
    private void Update()
    {
        if (!PlayerMovements.isDead)
        {
        rb.velocity = new Vector2(walkVelocity, rb.velocity.y);
        }
    }
    public GameObject[] night;
    public float jumpVelocity;
    public void Jump()
    {
        if (!PlayerMovements.isDead)
        {
            gameObject.GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Rigidbody2D>().gravityScale = 3f;
            // Jump overwrites the jump and walk speeds with 9 and 4 every time, whatever the
            // inspector values were.
            jumpVelocity = 9f;
            walkVelocity = 4f;
            // Sets the velocity straight up, so the x speed is zero until the next Update puts
            // walkVelocity back.
            rb.velocity = Vector2.up * jumpVelocity;
        }
    }
    public int Collision;
    public static int lvl10_collision;
    public GameObject Help;
    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.gameObject.tag == "avoid_me")
        {
            // Hits are counted only while HintLevel10.Bubble is false.
            if (!HintLevel10.Bubble)
            {
                Collision++;
                lvl10_collision++;
            }
        }
    }
    public Text visualScore;
    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Coin")
        {
            Destroy(collider.gameObject);
            CoinSound.GetComponent<AudioSource>().Play();
            score++;
            // Adding the int to an empty string turns it into the label text, e.g. score 7 gives
            // "7".
            visualScore.GetComponent<Text>().text = string.Empty + score;
        }
        else if (collider.gameObject == night[0])
        {
            Destroy(collider.gameObject);
            // Each night trigger sets a fixed tint, and going through night[0], [1] and [2] in
            // turn darkens the sprite from orange-brown to near black.
            charSprites[0].GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.5f, 0, 1);
        }
        else if (collider.gameObject == night[1])
        {
            Destroy(collider.gameObject);
            charSprites[0].GetComponent<SpriteRenderer>().color = new Color(0.2f, 0, 0, 1);
        }
        else if (collider.gameObject == night[2])
        {
            Destroy(collider.gameObject);
            charSprites[0].GetComponent<SpriteRenderer>().color = new Color(0.05f, 0, 0, 1);
        }
    }
}
