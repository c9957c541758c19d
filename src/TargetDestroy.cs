using System;
using UnityEngine;

[Serializable]
public partial class TargetDestroy : MonoBehaviour
{
    public virtual void Update()
    {
        bool f;
        f = true;
        // This fires only if it runs before HeliMissleShooting1 clears heliMove in the same frame.
        if (HeliMovement.heliMove == f)
            UnityEngine.Object.Destroy(this.gameObject);
    }
}
