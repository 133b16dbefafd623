/*
 * Each frame, while the saved "cam_state" preference is 2, turns this object to face the assigned
 * drone.
 */
using System;
using UnityEngine;

[Serializable]
public class lukaat : MonoBehaviour
{
    public GameObject drone;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("cam_state", 0) == 2)
            transform.LookAt(drone.transform);
    }

    public virtual void Main()
    {
    }
}
