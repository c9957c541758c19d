/*
 * Destroys this object destroyTime seconds after Start, 5 by default; changing the value after
 * Start has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public partial class destroyThisTimed : MonoBehaviour
{
    public float destroyTime;

    public destroyThisTimed()
    {
        this.destroyTime = 5;
    }

    public virtual void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.destroyTime);
    }

    public virtual void Update()
    {
    }
}
