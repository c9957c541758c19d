/*
 * Moves an object by a per-axis velocity that forces accelerate and a dampening factor scales,
 * plus a separate world-space fall driven by accumulated gravity. Start randomizes each force and
 * speed once. Update then zeroes tiny speeds, applies the forces, damps, translates in local
 * space, and adds the gravity drop last.
 */
using System;
using UnityEngine;

[Serializable]
public partial class moveThisAdvanced : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY;
    public float translationSpeedZ;
    public float translationSpeedXRnd;
    public float translationSpeedYRnd;
    public float translationSpeedZRnd;
    public float forceX;
    public float forceY;
    public float forceZ;
    public float forceXRnd;
    public float forceYRnd;
    public float forceZRnd;
    public float gravity;
    public float dampening;
    private float dampeningTargetAtNextSecond;
    private float dampeningTime;
    public float speedTreshold;
    private float gravityAdd;

    public moveThisAdvanced()
    {
        this.translationSpeedY = 1;
        this.gravity = -10;
        this.dampening = 1;
        this.speedTreshold = 0.001f;
    }

    public virtual void Start()
    {
        // Each value shifts by up to half its random range either way: a forceXRnd of 4 moves
        // forceX by -2 to +2.
        this.forceX += UnityEngine.Random.value * this.forceXRnd - this.forceXRnd / 2;
        this.forceY += UnityEngine.Random.value * this.forceYRnd - this.forceYRnd / 2;
        this.forceZ += UnityEngine.Random.value * this.forceZRnd - this.forceZRnd / 2;
        this.translationSpeedX += this.translationSpeedXRnd * UnityEngine.Random.value - this.translationSpeedXRnd / 2;
        this.translationSpeedY += this.translationSpeedYRnd * UnityEngine.Random.value - this.translationSpeedYRnd / 2;
        this.translationSpeedZ += this.translationSpeedZRnd * UnityEngine.Random.value - this.translationSpeedZRnd / 2;
    }

    public virtual void Update()
    {
        // A speed below speedTreshold in magnitude snaps to zero before the forces are added, so a
        // nonzero force can start it again.
        if (!(UnityEngine.Mathf.Abs(this.translationSpeedX) >= this.speedTreshold))
            this.translationSpeedX = 0;
        if (!(UnityEngine.Mathf.Abs(this.translationSpeedY) >= this.speedTreshold))
            this.translationSpeedY = 0;
        if (!(UnityEngine.Mathf.Abs(this.translationSpeedZ) >= this.speedTreshold))
            this.translationSpeedZ = 0;
        this.translationSpeedX += UnityEngine.Time.deltaTime * this.forceX;
        this.translationSpeedY += UnityEngine.Time.deltaTime * this.forceY;
        this.translationSpeedZ += UnityEngine.Time.deltaTime * this.forceZ;
        // dampeningTime only grows. Once it reaches 1, the clamped Lerp returns the full target,
        // so each frame multiplies the speed by dampening, and the default of 1 leaves it
        // unchanged.
        this.dampeningTime += UnityEngine.Time.deltaTime;
        this.dampeningTargetAtNextSecond = this.translationSpeedX * this.dampening;
        // Early on only part of the damping applies: with dampening 0.5 and dampeningTime 0.2, a
        // speed of 10 becomes Lerp(10, 5, 0.2) = 9.
        this.translationSpeedX = UnityEngine.Mathf.Lerp(this.translationSpeedX, this.dampeningTargetAtNextSecond, this.dampeningTime);
        this.dampeningTargetAtNextSecond = this.translationSpeedY * this.dampening;
        this.translationSpeedY = UnityEngine.Mathf.Lerp(this.translationSpeedY, this.dampeningTargetAtNextSecond, this.dampeningTime);
        this.dampeningTargetAtNextSecond = this.translationSpeedZ * this.dampening;
        this.translationSpeedZ = UnityEngine.Mathf.Lerp(this.translationSpeedZ, this.dampeningTargetAtNextSecond, this.dampeningTime);
        // Translate defaults to local space, so this velocity follows the object's rotation.
        this.transform.Translate(new UnityEngine.Vector3(this.translationSpeedX, this.translationSpeedY, this.translationSpeedZ) * UnityEngine.Time.deltaTime);
        // gravityAdd is a world-space vertical speed that grows by gravity every second: with -10
        // it reaches -10 after one second, and it is never reset.
        this.gravityAdd += this.gravity * UnityEngine.Time.deltaTime;
        this.transform.Translate(new UnityEngine.Vector3(0, this.gravityAdd, 0) * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
    }
}
