// Stand-in of the standard assets' camera follow script (not its code): kontroller holds a field
// of it and calls nothing on it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour { }
