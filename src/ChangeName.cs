using UnityEngine;

public class ChangeName : MonoBehaviour
{
    /// <summary>
    /// The player's chosen name; null until one is set or loaded by InitializeName.
    /// </summary>
    public static string charName;
}
