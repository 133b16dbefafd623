using UnityEngine;

public class Propeller : MonoBehaviour
{
    public float m_propellerThrottle;
    const float c_propellerMultiplier = 100f;
    [SerializeField]
    private float counterclockwise;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per second = throttle × 100 × counterclockwise. For example throttle 2 with
        // counterclockwise -1 gives -200°/s, which reverses the spin; 0 stops it.
        transform.RotateAround(transform.position, transform.up, Time.deltaTime * m_propellerThrottle * c_propellerMultiplier * counterclockwise);
    }
}
