/*
 * Rotates this object each frame by the per-axis speeds in degrees per second, 90 about X by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public partial class rotateThis : MonoBehaviour
{
    public float rotationSpeedX;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    public UnityEngine.Vector3 rotationVector;

    public rotateThis()
    {
        this.rotationSpeedX = 90;
        // Built only from the constructor values; Update reads the speed fields directly, so later
        // speed changes do not reach this vector.
        this.rotationVector = new UnityEngine.Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ);
    }

    public virtual void Update()
    {
        this.transform.Rotate(new UnityEngine.Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * UnityEngine.Time.deltaTime);
    }
}
