/*
 * Drives a three-model drone store. Start hides the three lock overlays and shows all three
 * models. The Go methods each leave exactly one model visible, and the PrefSet methods record the
 * chosen model as 0, 1 or 2 under the "DroneModelPrefs" key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StoreDroneScript : MonoBehaviour
{
    // for Store Lock Drones
    public GameObject[] DroneModelsLock;
    public GameObject[] DroneModels;
    public static string str;

    void Start()
    {
        // First Drone Handling
        DroneModelsLock[0].SetActive(false);
        DroneModels[0].SetActive(true);

        // Second & Third Drone Handling
        DroneModelsLock[1].SetActive(false);
        DroneModelsLock[2].SetActive(false);
        DroneModels[1].SetActive(true);
        DroneModels[2].SetActive(true);
   
    }

    // Update is called once per frame
    void Update()
    {
        
    }
          
    // Second Drone Handling
    public void GoNextDrone2()
    {
        // Shows only model 1; GoBackDrone1 leaves the same state.
        DroneModels[1].SetActive(true);
        DroneModels[0].SetActive(false);
        DroneModels[2].SetActive(false);
    }
    // Third Drone Handling
    public void GoNextDrone3()
    {
        DroneModels[2].SetActive(true);
        DroneModels[0].SetActive(false);
        DroneModels[1].SetActive(false);
    }

    // For Back Handling

    public void GoBackDrone1()
    {
        DroneModels[0].SetActive(false);
        DroneModels[1].SetActive(true);
        DroneModels[2].SetActive(false);
    }
    public void GoBackDrone0()
    {
        // Shows only model 0.
        DroneModels[0].SetActive(true);
        DroneModels[1].SetActive(false);
        DroneModels[2].SetActive(false);
    }

    // for Drone 2
    public void Drone2PrefSet()
    {
        // The log shows the previously stored value, or 0 if the key was never set.
        Debug.Log("DroneModelPrefs :" + PlayerPrefs.GetInt("DroneModelPrefs"));
        // The stored index is one less than the number in the method name: Drone2PrefSet writes 0
        // and Drone4PrefSet writes 2.
        PlayerPrefs.SetInt("DroneModelPrefs",0);
 
    }
    // for Drone 3
    public void Drone3PrefSet()
    {
        Debug.Log("DroneModelPrefs :" + PlayerPrefs.GetInt("DroneModelPrefs"));
        PlayerPrefs.SetInt("DroneModelPrefs",1);
    }
    // Fro Drone 4
    public void Drone4PrefSet()
    {
        Debug.Log("DroneModelPrefs :" + PlayerPrefs.GetInt("DroneModelPrefs"));
        PlayerPrefs.SetInt("DroneModelPrefs",2);
    }
    // Ad
    public void ShowAd()
    {
           
    }
    IEnumerator renable(GameObject obj)
    {
        // WaitForSeconds counts scaled time.
        yield return new WaitForSeconds(2f);
                obj.GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
    }

    public void ButtonName(string strnew)
    {
        str = strnew;
    }   

    
}
