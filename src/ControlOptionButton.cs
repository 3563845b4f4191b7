/*
 * Drives the control-scheme setting. Awake loads the saved scheme and label and caches both tagged
 * object sets. Update reapplies the current scheme every frame, and SwitchControl flips between
 * schemes 0 and 1 and saves the choice. The static controlOption is also written by ControlOption
 * when other scenes wake.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlOptionButton : MonoBehaviour
{
    public GameObject optionNumber;
    public string optNumber;
    private GameObject[] controlDefault;
    private GameObject[] controlOption1;
    public GameObject[] visualOption1;
    public static int controlOption;

    public ControlOptionButton(){}

    public void Awake() 
    {     
        controlOption = PlayerPrefs.GetInt("controlOption");
        optNumber = PlayerPrefs.GetString("optNumber");

        // The sets are cached once here because a later tag search would miss hidden objects,
        // leaving nothing to reactivate on the next switch.
        controlDefault = GameObject.FindGameObjectsWithTag("controlDefault");
        controlOption1 = GameObject.FindGameObjectsWithTag("controlOption1");
    }

    public void Update() 
    {
        // The saved label is written first; under scheme 0 it is then overwritten with "default".
        optionNumber.GetComponent<Text>().text = optNumber;

        if(controlOption == 0)
        {
            foreach(GameObject obj in controlDefault)
            {
                obj.SetActive(true);
            }

            foreach(GameObject obj in controlOption1)
            {
                obj.SetActive(false);
            }

            for (int i = 0; i < visualOption1.Length; i++)
            {
                visualOption1[i].SetActive(false);
            }
            optionNumber.GetComponent<Text>().text = "default";
        }
        else if(controlOption == 1)
        {
            foreach(GameObject obj in controlDefault)
            {
                obj.SetActive(false);
            }

            foreach(GameObject obj in controlOption1)
            {
                obj.SetActive(true);
            }
            for (int i = 0; i < visualOption1.Length; i++)
            {
                visualOption1[i].SetActive(true);
            }
        }  

    }


    public void SwitchControl()
    {
        // Toggle: 0 becomes 1 with the label "control 1", and 1 becomes 0 with the label
        // "default". Any other value is left unchanged. Update shows the change on the next frame.
        if(controlOption == 0)
        {
            controlOption = 1;
            Debug.Log(controlOption);
            PlayerPrefs.SetInt("controlOption",1);
            
            optNumber = "control 1";
            PlayerPrefs.SetString("optNumber",optNumber);
            PlayerPrefs.Save();
        }else if(controlOption == 1)
        {
            controlOption = 0;
            Debug.Log(controlOption);
            PlayerPrefs.SetInt("controlOption",0);

            optNumber = "default";
            PlayerPrefs.SetString("optNumber",optNumber);
            PlayerPrefs.Save();
        }
    }
}
