/*
 * Spins a wheel about its local X axis by a fixed 20 degrees every physics step, after resetting
 * its scale to 1 at start.
 */
using System;
using UnityEngine;

[Serializable]
public partial class EnemyCar_WheelRotation : MonoBehaviour
{
    public UnityEngine.Vector3 rot;

    public virtual void Start()
    {
        this.rot = UnityEngine.Vector3.zero;
        this.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
    }

    public virtual void FixedUpdate()
    {
        this.rot.x = this.rot.x + 20;
        this.rot.y = 0;
        this.rot.z = 0;
        // Y and Z are forced to 0, so only the rising X angle turns the wheel.
        this.transform.localEulerAngles = this.rot;
    }
}
