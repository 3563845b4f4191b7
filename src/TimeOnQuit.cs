/*
 * On quit, adds this session's Time.time to the stored playtime, subtracts
 * AchievementGems.antiFail, and saves the total under "timePlaying".
 */
using UnityEngine;

public class TimeOnQuit : MonoBehaviour
{

    

        public void OnApplicationQuit()
        {

        TimePlaying.timePlaying = Time.time;

        TimePlaying.totalTime = TimePlaying.realTimePlaying + TimePlaying.timePlaying - AchievementGems.antiFail;
        ZPlayerPrefs.SetFloat("timePlaying", TimePlaying.totalTime);
        ZPlayerPrefs.Save();
        print(TimePlaying.totalTime);


    }
}
