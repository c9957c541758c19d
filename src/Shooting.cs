/*
 * Keeps this object aimed at the car and, from 5 seconds after start, repeatedly spawns the rocket
 * 1.5 units below itself, facing the same way.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Shooting : MonoBehaviour
{
    public UnityEngine.GameObject rocket;
    public UnityEngine.GameObject car;

    public virtual void Start()
    {
        // Integer Range excludes its upper bound, so the interval is 2, 3 or 4 seconds and is
        // chosen once.
        this.InvokeRepeating("Shoot", 5, UnityEngine.Random.Range(2, 5));
    }

    public virtual void Update()
    {
        this.transform.LookAt(this.car.transform.position);
    }

    public virtual void Shoot()
    {
        UnityEngine.Object.Instantiate(this.rocket, this.transform.position + new UnityEngine.Vector3(0, -1.5f, 0), this.transform.rotation);
    }
}
