/*
 * At Start, loads the stored playtime and computes the running total the same way TimeOnQuit does,
 * sharing both through static fields.
 */
using UnityEngine;

public class TimePlaying : MonoBehaviour
{
    public static float timePlaying;
    public static float realTimePlaying;
    public static float totalTime;


    public void Start()
    {
        timePlaying = Time.time;
        print(timePlaying);

        realTimePlaying = ZPlayerPrefs.GetFloat("timePlaying");

        totalTime = realTimePlaying + timePlaying - AchievementGems.antiFail;
        print(totalTime);
    }
}
