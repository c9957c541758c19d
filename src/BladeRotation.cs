/*
 * Spins this object about its local Y axis at 1500 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public partial class BladeRotation : MonoBehaviour
{
    public virtual void Update()
    {
        this.transform.Rotate(0, UnityEngine.Time.deltaTime * 1500, 0);
    }
}
