/*
 * Shows one of five pointing arrows based on the saved LevelSelection value (1 to 5), turning on
 * entry value minus one and hiding the other four. It also copies that value into the ThisIsFake
 * key, which RecArrows polls to pair the level with a picked object name.
 */
using UnityEngine;

public class PointingArrows : MonoBehaviour
{
    
     /// <summary>
     /// Needs at least five entries; index i belongs to LevelSelection i+1.
     /// </summary>
     public GameObject[] PoitingArrowsForGameObjct;
    
    void Start()
    {
        

        // A LevelSelection of 0, a missing key or anything above 5 matches no branch, so no arrow
        // changes and ThisIsFake keeps whatever was saved earlier, which RecArrows may still act
        // on.
        if (PlayerPrefs.GetInt("LevelSelection") == 1)
        {
            PlayerPrefs.SetInt("ThisIsFake", 1);
            PoitingArrowsForGameObjct[0].SetActive(true);
            PoitingArrowsForGameObjct[1].SetActive(false);
            PoitingArrowsForGameObjct[2].SetActive(false);
            PoitingArrowsForGameObjct[3].SetActive(false);
            PoitingArrowsForGameObjct[4].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("LevelSelection") == 2)
        {
            // Example: LevelSelection 2 saves 2 and shows index 1, the second arrow.
            PlayerPrefs.SetInt("ThisIsFake", 2);
            PoitingArrowsForGameObjct[1].SetActive(true);
            PoitingArrowsForGameObjct[0].SetActive(false);
            PoitingArrowsForGameObjct[2].SetActive(false);
            PoitingArrowsForGameObjct[3].SetActive(false);
            PoitingArrowsForGameObjct[4].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelSelection") == 3)
        {
            PlayerPrefs.SetInt("ThisIsFake", 3);
            PoitingArrowsForGameObjct[2].SetActive(true);
            PoitingArrowsForGameObjct[0].SetActive(false);
            PoitingArrowsForGameObjct[1].SetActive(false);
            PoitingArrowsForGameObjct[3].SetActive(false);
            PoitingArrowsForGameObjct[4].SetActive(false); 
        }
        else if (PlayerPrefs.GetInt("LevelSelection") == 4)
        {
            PlayerPrefs.SetInt("ThisIsFake", 4);
            PoitingArrowsForGameObjct[3].SetActive(true);
            PoitingArrowsForGameObjct[0].SetActive(false);
            PoitingArrowsForGameObjct[2].SetActive(false);
            PoitingArrowsForGameObjct[1].SetActive(false);
            PoitingArrowsForGameObjct[4].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelSelection") == 5)
        {
            PlayerPrefs.SetInt("ThisIsFake", 5);
            PoitingArrowsForGameObjct[4].SetActive(true);
            PoitingArrowsForGameObjct[0].SetActive(false);
            PoitingArrowsForGameObjct[2].SetActive(false);
            PoitingArrowsForGameObjct[3].SetActive(false);
            PoitingArrowsForGameObjct[1].SetActive(false);
        }
        
    }




}
