/*
 * On each enable, shows AllText after 3 seconds and hides it at 5 seconds, both on scaled time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BottelText : MonoBehaviour
{
    public GameObject AllText;
    private void OnEnable() 
    {
        Invoke("OnFunction",3f);
        Invoke("OffFunction",5f);
    }
    void OffFunction() 
    {
        AllText.SetActive(false);
    }
    void OnFunction()
    {
        AllText.SetActive(true);
    }



    
}
