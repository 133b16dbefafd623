/*
 * Plays a passed audio clip once through the AudioSource on this GameObject; PlayOneShot lets
 * overlapping clips sound together.
 */
using System;
using UnityEngine;

[Serializable]
public class pd_sounds : MonoBehaviour {
    public pd_sounds() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void smaster(AudioClip atp) {
           GetComponent<AudioSource>().PlayOneShot(atp);
    }
    public virtual void Main() {
    }
}
