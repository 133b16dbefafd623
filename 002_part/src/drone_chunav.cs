using System;
using UnityEngine;

[Serializable]
public class drone_chunav : MonoBehaviour
{
    public GameObject[] drones = new GameObject[5];

    public virtual void Awake()
    {
        // The store saves the chosen drone under "dnum" (0 to 4); only that one is switched on.
        for (int i = 0; i < drones.Length; i++)
            drones[i].SetActive(i == PlayerPrefs.GetInt("dnum", 0));
    }
}
