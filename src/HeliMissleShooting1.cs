/*
 * Fires a rocket and places a target marker one second after HeliMovement raises its shared
 * heliMove flag. It clears the flag as it schedules them, so each raise fires once.
 */
using System;
using UnityEngine;

[Serializable]
public partial class HeliMissleShooting1 : MonoBehaviour
{
    public UnityEngine.GameObject rocket1;
    public UnityEngine.GameObject target;
    private UnityEngine.Vector3 targetPos;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (HeliMovement.heliMove)
        {
            HeliMovement.heliMove = false;
            // Both calls use the same one-second delay, so the rocket and the target appear
            // together.
            Invoke("Shoot", 1);
            Invoke("Target", 1);
        }
        this.rocket1.transform.LookAt(this.target.transform.position);
    }

    public virtual void Shoot()
    {
        UnityEngine.Object.Instantiate(this.rocket1, this.transform.position + new UnityEngine.Vector3(0, -0.5f, 0), this.transform.rotation);
    }

    public virtual void Target()
    {
        // X is random between 1.2 and 4.5, height is fixed at 0.139, and Z is 10 less than this
        // object's current Z.
        this.targetPos = new UnityEngine.Vector3(UnityEngine.Random.Range(1.2f, 4.5f), 0.139f, this.transform.position.z - 10);
        UnityEngine.Object.Instantiate(this.target, this.targetPos, this.transform.rotation);
    }
}
