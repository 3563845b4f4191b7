/*
 * Every frame, disables each assigned audio source while Mute is 1 and enables them otherwise, so
 * toggling mute takes effect at once.
 */
using UnityEngine;

public class CheckIfMuteMenu : MonoBehaviour
{
   public AudioSource[] myAudio;

   private void Update() 
   {
        if(PlayerData.Mute == 1)
        {
            for (int i = 0; i < myAudio.Length; i++)
            {
                myAudio[i].enabled = false;
            }
        }else{
             for (int i = 0; i < myAudio.Length; i++)
            {
                myAudio[i].enabled = true;
            }
        }
   }
}
