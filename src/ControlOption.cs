/*
 * Applies the saved control scheme when a scene wakes. It reads controlOption from PlayerPrefs
 * into ControlOptionButton's shared static, then shows every object tagged for that scheme and
 * hides those tagged for the other.
 */
using UnityEngine;

public class ControlOption : MonoBehaviour
{
    private GameObject[] controlDefault;
    private GameObject[] controlOption1;
    public ControlOption(){}

    public void Awake() 
    {
        ControlOptionButton.controlOption = PlayerPrefs.GetInt("controlOption");

        // FindGameObjectsWithTag returns only active objects, so anything already hidden is not
        // found and stays hidden.
        controlDefault = GameObject.FindGameObjectsWithTag("controlDefault");
        controlOption1 = GameObject.FindGameObjectsWithTag("controlOption1");
        
        // Values other than 0 and 1 leave both sets as they are.
        if(ControlOptionButton.controlOption == 0)
        {
            foreach(GameObject obj in controlDefault)
            {
                if(obj == null)continue;
                
                obj.SetActive(true);
            }

            foreach(GameObject obj in controlOption1)
            {
                if(obj == null)continue;

                obj.SetActive(false);
            }
        }
        else if(ControlOptionButton.controlOption == 1)
        {
            foreach(GameObject obj in controlDefault)
            {
                if(obj == null)continue;

                obj.SetActive(false);
            }

            foreach(GameObject obj in controlOption1)
            {
                if(obj == null)continue;

                obj.SetActive(true);
            }
        }  
        
    }
}
