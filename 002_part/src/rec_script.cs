using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class rec_script : MonoBehaviour {
    public rec_script() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (((UnityEngine.GameObject)other.gameObject).tag.Equals("pick")) {
            // Substring test: a zone named "drop_box" accepts an item named "box". Objects not
            // tagged "pick" leave the flag untouched.
            if (((UnityEngine.Object)gameObject).name.Contains(((UnityEngine.Object)((UnityEngine.GameObject)other.gameObject)).name)) {
                kontroller.sahi_phenka = true;
            } else {
                kontroller.sahi_phenka = false;
            }
        }
    }
    public virtual void OnTriggerExit(UnityEngine.Collider other) {
        // Any "pick" item leaving clears the flag, even one that never matched this zone.
        if (((UnityEngine.GameObject)other.gameObject).tag.Equals("pick")) {
            kontroller.sahi_phenka = false;
        }
    }
    public virtual void Main() {
    }
}
