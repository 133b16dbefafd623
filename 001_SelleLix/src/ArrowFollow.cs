using UnityEngine;

public class ArrowFollow : MonoBehaviour
{
    public Transform targett;
    
    // Update is called once per frame
    void Update()
    {
        // Points this object's forward axis at targett every frame.
        gameObject.transform.LookAt(targett);
    }
}
