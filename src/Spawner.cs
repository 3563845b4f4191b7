/*
 * Spawns enemies and hourglass pickups on two Invoke chains that each reschedule themselves, and
 * makes the game harder over time. Start resets the shared static delay and enemy speed, then
 * starts both chains and the Harder coroutine. Each SpawnSquares call reads initialDelay again
 * when it reschedules, so Harder's cuts shorten later gaps without restarting anything. Help adds
 * one extra hourglass through HelpSpawn, but only when PlayAd.advertReady is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

    public class Spawner : MonoBehaviour {


        public GameObject enemySquare;
        public GameObject clessidra;

        public int spawnMinYY;
        public int spawnMinY;
        public int spawnMaxYY;
        public int spawnMaxY;


        public int minusXX;
        public int minusX;
        public int XX;
        public int X;

        public float respawnTime;
        public float clessidraDelay;
        
        public static int randomX;

        public GameObject clone;
        public GameObject cloneClessidra;
        

        /// <summary>
        /// Static, so it outlives a scene reload, and so do the cuts Harder makes to it; Start sets
        /// it back to 5.
        /// </summary>
        public static float initialDelay = 5f;

        public Text helpText;
        void Start()
        {

        // Harder raises this shared enemy speed, so it is reset here before any enemy spawns.
        MobLevel15Behavior.speed = 0.08f;
        initialDelay = 5f;
        Invoking();
            StartCoroutine(Harder());
        }

        void SpawnSquares()
        {

            // Random.Range with ints excludes X, so the roll lies in [minusX, X-1], and a negative
            // roll picks the left edge. With minusX -10 and X 10, ten of the twenty values are
            // negative, an even split.
            randomX = Random.Range(minusX, X);

            if (randomX < 0)
            {
                // The enemy starts at the left spawn column minusX at a random integer height
                // below spawnMaxY. It is marked left, flipped to face inward, shows child 1, and
                // is destroyed after 15 seconds.
                GameObject clone = Instantiate(enemySquare, new Vector2(minusX, Random.Range(spawnMinY, spawnMaxY)), Quaternion.identity);
                clone.GetComponent<MobLevel15Behavior>().left = true;
                clone.GetComponent<SpriteRenderer>().flipX = true;
                clone.transform.GetChild(1).gameObject.SetActive(true);
                Destroy(clone, 15);
            }

            else if (randomX >= 0)
            {
                // The right-side case mirrors the left: it spawns at X, leaves flipX unchanged and
                // activates child 0 instead.
                GameObject clone = Instantiate(enemySquare, new Vector2(X, Random.Range(spawnMinY, spawnMaxY)), Quaternion.identity);
                clone.GetComponent<MobLevel15Behavior>().left = false;
                clone.transform.GetChild(0).gameObject.SetActive(true);
                Destroy(clone, 15);
            }
            
            // Rescheduling with the current initialDelay is what lets Harder's reductions take
            // effect.
            Invoke("SpawnSquares", initialDelay);
        }
        void SpawnClessidre()
        {
            // The hourglass position comes from the separate XX and YY ranges, as integers with
            // the upper bounds excluded.
            GameObject cloneClessidra = Instantiate(clessidra, new Vector2(Random.Range(minusXX, XX), Random.Range(spawnMinYY, spawnMaxYY)), Quaternion.identity);

            // This file never changes clessidraDelay, so hourglasses keep a fixed pace.
            Invoke("SpawnClessidre", clessidraDelay);
        }

    void Invoking()
    {
        Invoke("SpawnSquares", initialDelay);
        Invoke("SpawnClessidre", clessidraDelay);

    }
    public void Help()
    {
        // With no advert ready, the call does nothing.
        if (PlayAd.advertReady == true)
        {
            helpText.GetComponent<Animation>().Play();
            helpText.GetComponent<Text>().text = "An hourglass has been added!";
            // The extra spawn is separate from the SpawnClessidre chain and does not reschedule
            // it.
            StartCoroutine(HelpSpawn());
        }
        else { }
    }
    
        #region KATTIVO
        /// <summary>
        /// Runs once, over about 270 seconds. The delay falls from 5 to 4, 3.25, 2.75, 2.25, 1.75,
        /// 1.45, 1.15, 1.05, 0.95, 0.85, 0.75, 0.70 and finally 0.65 seconds. Enemy speed rises by
        /// 0.01 four times, at 60, 120, 180 and 240 seconds, going from 0.08 to 0.12.
        /// </summary>
        IEnumerator Harder()
        {
        yield return new WaitForSeconds(10);
        initialDelay--;
            yield return new WaitForSeconds(10);
        initialDelay -= 0.75f;
            yield return new WaitForSeconds(15);
        initialDelay -= 0.50f;
            yield return new WaitForSeconds(15);
        initialDelay -= 0.50f;
        // Moves the left spawn edge 14 units further out and widens the roll range, so negative
        // rolls, and with them left spawns, become more likely. With minusX -10 and X 10, the left
        // share goes from 10/20 to 24/34.
        minusX -= 14;
            yield return new WaitForSeconds(10);
        initialDelay -= 0.50f;
            MobLevel15Behavior.speed += 0.01f;
            yield return new WaitForSeconds(20);
        initialDelay -= 0.30f;
            yield return new WaitForSeconds(20);
        initialDelay -= 0.30f;
            yield return new WaitForSeconds(20);
        initialDelay -= 0.10f;
            MobLevel15Behavior.speed += 0.01f;
            yield return new WaitForSeconds(30);
        initialDelay -= 0.10f;
            yield return new WaitForSeconds(30);
        initialDelay -= 0.10f;    
            MobLevel15Behavior.speed += 0.01f;
            yield return new WaitForSeconds(30);
        initialDelay -= 0.10f;
            yield return new WaitForSeconds(30);
        initialDelay -= 0.05f;
            MobLevel15Behavior.speed += 0.01f;
            yield return new WaitForSeconds(30);
        initialDelay -= 0.05f;
        }
        #endregion 



        #region HELPSPAWN
        IEnumerator HelpSpawn()
        {
            // Waits half a second after the help text is set before the hourglass appears.
            yield return new WaitForSeconds(0.5f);
            GameObject cloneClessidra = Instantiate(clessidra, new Vector2(Random.Range(minusXX, XX), Random.Range(spawnMinYY, spawnMaxYY)), Quaternion.identity);
        }
        #endregion
    }
