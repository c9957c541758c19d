/*
 * Eases this object's X and Z toward the target's X and Z each frame with SmoothDamp, leaving Y
 * untouched.
 */
using System;
using UnityEngine;

[Serializable]
public partial class followLevelCamera : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    /// <summary>
    /// Holds the damping velocities, x for the X axis and y for the Z axis. SmoothDamp updates them
    /// by reference from frame to frame.
    /// </summary>
    private UnityEngine.Vector2 velocity;

    public followLevelCamera()
    {
        this.smoothTime = 0.3f;
    }

    public virtual void Start()
    {
        // Caches the transform once for the per-frame reads below.
        this.thisTransform = this.transform;
    }

    public virtual void Update()
    {
        var v = this.thisTransform.position;
        v.x = UnityEngine.Mathf.SmoothDamp(v.x, this.target.position.x, ref this.velocity.x, this.smoothTime);
        this.thisTransform.position = v;
        v = this.thisTransform.position;
        v.z = UnityEngine.Mathf.SmoothDamp(v.z, this.target.position.z, ref this.velocity.y, this.smoothTime);
        this.thisTransform.position = v;
    }
}
