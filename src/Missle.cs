/*
 * Moves a missile forward until it hits, activates its explosion object when its height falls to
 * 3.15 or below, and destroys it on touching an object tagged maincar.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Missle : MonoBehaviour
{
    public bool bombHit;
    public UnityEngine.GameObject explotion;

    public virtual void Start()
    {
        this.bombHit = false;
    }

    public virtual void Update()
    {
        // The 1.6-unit step is taken per frame and not scaled by deltaTime, so the speed follows
        // the frame rate.
        if (!this.bombHit)
            this.transform.Translate(UnityEngine.Vector3.forward * 2 * 0.8f);
        if (!(this.gameObject.transform.position.y > 3.15f))
            this.explotion.active = true;
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.gameObject.tag == "maincar")
        {
            this.bombHit = true;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
