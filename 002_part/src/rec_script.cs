/*
 * When a collider tagged pick enters this trigger, sets the shared kontroller.sahi_phenka to
 * whether this object's name contains the entering object's name; leaving resets it to false.
 */
using System;
using UnityEngine;

[Serializable]
public class rec_script : MonoBehaviour {
    public rec_script() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag.Equals("pick")) {
            // Substring match: a receiver named "cubeBin" accepts an object named "cube".
            if (gameObject.name.Contains(other.gameObject.name)) {
                kontroller.sahi_phenka = true;
            } else {
                kontroller.sahi_phenka = false;
            }
        }
    }
    public virtual void OnTriggerExit(Collider other) {
        if (other.gameObject.tag.Equals("pick")) {
            kontroller.sahi_phenka = false;
        }
    }
    public virtual void Main() {
    }
}
