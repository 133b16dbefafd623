/*
 * Hides the assigned health object each time this component is enabled.
 */
using UnityEngine;

public class HealthPngPenalOff : MonoBehaviour
{
    public GameObject healtPN;
    
    public void OnEnable()
    {
        healtPN.SetActive(false);
    }
}
