/*
 * Shows the text and animation for 4 seconds when a collider enters this trigger, and only on
 * level 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextCamOn : MonoBehaviour
{
    public GameObject textforcam;
    public GameObject animation;
    void Start()
    {
        textforcam.SetActive(false);
        animation.SetActive(false);
    }

     private void Update() 
    {
       if(PlayerPrefs.GetInt("LevelSelection") != 0 ) 
       {
            textforcam.SetActive(false);
            animation.SetActive(false);
       }
    }

    private void OnTriggerEnter() 
    {
        textforcam.SetActive(true);
        animation.SetActive(true);
        // Each entry schedules its own hide, so entries at 0 s and 3 s hide both at 4 s.
        Invoke("OffThisText",4f);
    }
    void OffThisText()
    {
        textforcam.SetActive(false);
        animation.SetActive(false);
    }

   

}
