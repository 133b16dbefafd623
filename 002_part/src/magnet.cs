/*
 * When this object collides with one tagged "pick", it sends "pakro", passing that object, to its
 * grandparent.
 */
using System;
using UnityEngine;

[Serializable]
public class magnet : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag.Equals("pick"))
        {
            Debug.Log("sadasdas");
            // Assumes this object has both a parent and a grandparent in the scene hierarchy.
            transform.parent.transform.parent.gameObject
                .SendMessage("pakro", other.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
