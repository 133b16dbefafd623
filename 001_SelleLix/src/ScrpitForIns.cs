using UnityEngine;

public class TutorialSc : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject[]Instr;
    void Start()
    {
        Instr[0].SetActive(false);
        Instr[1].SetActive(false);
        
    }

    /// <summary>
    /// Any trigger entry shows hints 0 and 1 and hides 2 and 3. The entering collider is not
    /// checked.
    /// </summary>
    void OnTriggerEnter()
    {
        Instr[0].SetActive(true);
        Instr[1].SetActive(true);
        Instr[2].SetActive(false);
        Instr[3].SetActive(false);
    }
}
public class TutorialSc2 : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject[]INss;
    void Start()
    {
        
        INss[0].SetActive(false);
        
    }

    /// <summary>
    /// Any trigger entry shows the hint.
    /// </summary>
    void OnTriggerEnter()
    {
       
        INss[0].SetActive(true);
    }
}
