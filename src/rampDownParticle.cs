/*
 * Counts delayTime down until delayTime plus delayPlusTime reaches zero, then counts rampDownTime
 * down, clamping it at zero.
 */
using System;
using UnityEngine;

[Serializable]
public partial class rampDownParticle : MonoBehaviour
{
    public float delayTime;
    public float delayPlusTime;
    public float rampDownTime;
    public float origMinEmission;
    public float origMaxEmission;

    public rampDownParticle()
    {
        this.rampDownTime = 1;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Example: a delayTime of 1 with a delayPlusTime of 0.5 keeps the first phase running for
        // about 1.5 seconds.
        if (!(this.delayTime + this.delayPlusTime <= 0))
            this.delayTime -= UnityEngine.Time.deltaTime;
        if (!(this.delayTime + this.delayPlusTime > 0))
        {
            this.rampDownTime -= UnityEngine.Time.deltaTime;
            if (!(this.rampDownTime >= 0))
                this.rampDownTime = 0;
        }
    }
}
