/*
 * Toggles between two cameras: SwitchCamInSide steps the index 0, 1, 0, and Update enables the
 * camera at that index and disables the other each frame.
 */
using UnityEngine;

public class SwitchingCamera : MonoBehaviour
{
    public GameObject[] CamInside;
    private int InsideCam;
    

    void Start()
    {
        InsideCam = 0;
       
    }


    public void SwitchCamInSide()
    {
        InsideCam++;
        if(InsideCam >= 2)
        {
            InsideCam = 0;
        }
    }

    void Update()
    {
        if(InsideCam == 1)
        {
            
            CamInside[1].SetActive(true);
            CamInside[0].SetActive(false);

        }
        else if(InsideCam == 0)
        {
            CamInside[0].SetActive(true);
            CamInside[1].SetActive(false);
        }

    }
}
