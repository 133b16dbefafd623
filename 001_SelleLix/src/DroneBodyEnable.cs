/*
 * Sets the time scale back to normal speed, then shows one of three drone bodies by the saved
 * DroneModelPrefs value and hides the other two. A missing key reads as 0, so the first body is
 * the default, and values above 2 leave every body unchanged.
 */
using UnityEngine;

public class DroneBodyEnable : MonoBehaviour
{
    
    public GameObject[] DroneBody;
    void Start()
    {
        Time.timeScale = 1;
        if(PlayerPrefs.GetInt("DroneModelPrefs") == 0)
        {
            DroneBody[0].SetActive(true);
            DroneBody[1].SetActive(false);
            DroneBody[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DroneModelPrefs") == 1)
        {
            DroneBody[1].SetActive(true);
            DroneBody[0].SetActive(false);
            DroneBody[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DroneModelPrefs") == 2)
        {
            DroneBody[2].SetActive(true);
            DroneBody[0].SetActive(false);
            DroneBody[1].SetActive(false);
        }
    }

}
