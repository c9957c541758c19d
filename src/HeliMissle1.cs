/*
 * Drives a missile that turns once at start toward the object tagged HeliMissle1, then flies
 * forward at 100 units per second; on touching an object tagged maincar it flags the hit,
 * activates its explosion object and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public partial class HeliMissle1 : MonoBehaviour
{
    public UnityEngine.GameObject bomb;
    public bool heliBombHit;
    public UnityEngine.GameObject explotion;

    public virtual void Start()
    {
        this.heliBombHit = false;
        // The aim is set only here, so the missile does not track the target after spawning.
        this.bomb = UnityEngine.GameObject.FindGameObjectWithTag("HeliMissle1");
        this.transform.LookAt(this.bomb.transform.position);
    }

    public virtual void Update()
    {
        this.transform.Translate(UnityEngine.Vector3.forward * 100 * UnityEngine.Time.deltaTime);
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.gameObject.tag == "maincar")
        {
            MonoBehaviour.print("Heli bomb Hitted");
            this.heliBombHit = true;
            this.explotion.active = true;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
