/*
 * Camera follow that runs after the other updates each frame. It eases its yaw toward the target's
 * yaw and its height toward the target's height plus an offset. It then places itself a fixed
 * distance behind the target along the eased yaw and looks at it.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public partial class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;
    public SmoothFollow()
    {
        this.distance = 10f;
        this.height = 5f;
        this.heightDamping = 2f;
        this.rotationDamping = 3f;
    }

    public virtual void start()
    {
    }

    public virtual void LateUpdate()
    {
        // Nothing happens until a target is assigned, and a destroyed target also tests false.
        if (!this.target)
            return;
        float wantedYaw = this.target.eulerAngles.y;
        float wantedHeight = this.target.position.y + this.height;
        float currentYaw = this.transform.eulerAngles.y;
        float currentHeight = this.transform.position.y;
        // LerpAngle takes the shorter way round: easing from 350 toward 10 passes through 0.
        currentYaw = UnityEngine.Mathf.LerpAngle(currentYaw, wantedYaw, this.rotationDamping * UnityEngine.Time.deltaTime);
        currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * UnityEngine.Time.deltaTime);
        UnityEngine.Quaternion yawRotation = UnityEngine.Quaternion.Euler(0, currentYaw, 0);
        this.transform.position = this.target.position;
        // Example: with yaw 0 and distance 10, the camera sits at the target's position minus 10
        // on Z.
        this.transform.position = this.transform.position - yawRotation * UnityEngine.Vector3.forward * this.distance;
        var v = this.transform.position;
        // The eased height replaces the Y value taken from the target.
        v.y = currentHeight;
        this.transform.position = v;
        this.transform.LookAt(this.target);
    }
}
