/*
 * Shows a camera text and an animation for four seconds when any collider enters this trigger,
 * then hides them again. While LevelSelection is not 0, Update hides both every frame, so on those
 * levels the display is cut off at once.
 */
using UnityEngine;

public class DropTriger : MonoBehaviour
{
    public GameObject textforcam;
    public GameObject animation;
    void Start()
    {
        textforcam.SetActive(false);
        animation.SetActive(false);
        




    }
    void Update()
    {
        if(PlayerPrefs.GetInt("LevelSelection") != 0)
        {
            textforcam.SetActive(false);
            animation.SetActive(false);
        }
    }
    void OnTriggerEnter()
    {
        textforcam.SetActive(true);
        animation.SetActive(true);
        Invoke("OffThisText", 4);
       
    }
    void OffThisText()
    {
        textforcam.SetActive(false);
        animation.SetActive(false);
    }

}
