using UnityEngine;

public class AchievementGems : MonoBehaviour
{
    /// <summary>
    /// Seconds taken off the time played when it is totalled.
    /// </summary>
    public static float antiFail;
}
