using UnityEngine;

public class TimeCam : MonoBehaviour {
    

    public bool timevar;
	void Start () 
	{
        Time.timeScale = 1;
    }
	
	public void CamBtnPress()
    {
        // Slows time to a tenth while held, and stops a ramp back that is still running.
        timevar = false;
        Time.timeScale = 0.1f;
    }
    /// <summary>
    /// Release adds 0.1; Update keeps raising the scale until it reaches 1.
    /// </summary>
    public void CamBtnUp()
    {
        timevar = true;
        if (Time.timeScale<1)
        {
            Time.timeScale += 0.1f;
        }
        else if(Time.timeScale >= 1)
        {
            Time.timeScale = 1;
        }
    }
    void Update()
    {
        if(timevar == true)
        {
            Time.timeScale += Time.deltaTime*0.6f;
            if(Time.timeScale >= 1)
            {
                timevar = false;
            }
        }
    }
}
