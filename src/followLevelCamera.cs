using System;
using UnityEngine;

[Serializable]
public partial class followLevelCamera : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    private UnityEngine.Vector2 velocity;

    public followLevelCamera()
    {
        // Roughly the time in seconds the camera takes to reach the target.
        this.smoothTime = 0.3f;
    }

    public virtual void Start()
    {
        this.thisTransform = this.transform;
    }

    public virtual void Update()
    {
        // Only x and z follow the target; y is left as is. velocity.x and velocity.y hold the
        // SmoothDamp state for x and z and must persist between frames.
        float f = UnityEngine.Mathf.SmoothDamp(this.thisTransform.position.x, this.target.position.x, ref this.velocity.x, this.smoothTime);
        var v = this.thisTransform.position;
        float f2;
        UnityEngine.Vector3 v2;
        float f3;
        v.x = f3 = f;
        this.thisTransform.position = v;
        f2 = UnityEngine.Mathf.SmoothDamp(this.thisTransform.position.z, this.target.position.z, ref this.velocity.y, this.smoothTime);
        v2 = this.thisTransform.position;
        float f4;
        v2.z = f4 = f2;
        this.thisTransform.position = v2;
    }
}
