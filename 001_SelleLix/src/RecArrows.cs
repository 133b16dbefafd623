/*
 * Every two seconds, starting two seconds after Start, compares the saved ThisIsFake level with
 * RayCastingForDetect.ObjectPicked. When they pair up (1 Glass, 2 ParentKnife, 3 ParentFruitBox, 4
 * ParentJuice, 5 ParentPlate), it shows Rec and the matching ArrowsRec entry and hides the
 * matching ArrowsObj entry and Arow.
 */
using UnityEngine;

public class RecArrows : MonoBehaviour
{
    /// <summary>
    /// Both arrays are indexed by level minus one and need five entries each.
    /// </summary>
    public GameObject[] ArrowsObj;
    public GameObject[] ArrowsRec;
    public GameObject Arow;
    public GameObject Rec;
    void Start()
    {
        Rec.SetActive(false);
        InvokeRepeating("RectsForDes",2,2);
        
    }

    /// <summary>
    /// Nothing here hides Rec or ArrowsRec again, so after a match they stay on; the repeat keeps
    /// running and only reapplies the same state.
    /// </summary>
    void RectsForDes()
    {
        if(PlayerPrefs.GetInt("ThisIsFake") == 1 && RayCastingForDetect.ObjectPicked == "Glass")
        {
            Rec.SetActive(true);
            ArrowsRec[0].SetActive(true);
            ArrowsObj[0].SetActive(false);
            Arow.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("ThisIsFake") == 2 && RayCastingForDetect.ObjectPicked == "ParentKnife")
        {
            Rec.SetActive(true);
            ArrowsRec[1].SetActive(true);
            ArrowsObj[1].SetActive(false);
            Arow.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("ThisIsFake") == 3 && RayCastingForDetect.ObjectPicked == "ParentFruitBox")
        {
            Rec.SetActive(true);
            ArrowsRec[2].SetActive(true);
            ArrowsObj[2].SetActive(false);
            Arow.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("ThisIsFake") == 4 && RayCastingForDetect.ObjectPicked == "ParentJuice")
        {
            Rec.SetActive(true);
            ArrowsRec[3].SetActive(true);
            ArrowsObj[3].SetActive(false);
            Arow.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("ThisIsFake") == 5 && RayCastingForDetect.ObjectPicked == "ParentPlate")
        {
            Rec.SetActive(true);
            ArrowsRec[4].SetActive(true);
            ArrowsObj[4].SetActive(false);
            Arow.SetActive(false);
        }
    }
}
