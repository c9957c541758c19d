/*
 * Removes this object in any frame where HeliMovement's shared heliMove flag is true.
 */
using System;
using UnityEngine;

[Serializable]
public partial class TargetDestroy : MonoBehaviour
{
    public virtual void Update()
    {
        if (HeliMovement.heliMove)
            UnityEngine.Object.Destroy(this.gameObject);
    }
}
