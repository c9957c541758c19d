/*
 * Moves a helicopter 3 units along local negative Z per frame. Once its Z drops below the enemy
 * jeep's Z minus 5, it jumps 200 units up in Z and raises the shared heliMove flag.
 */
using System;
using UnityEngine;

[Serializable]
public partial class HeliMovement : MonoBehaviour
{
    public UnityEngine.GameObject enemyJeep;
    [NonSerialized]
    public static bool heliMove;

    public virtual void Start()
    {
        HeliMovement.heliMove = false;
    }

    public virtual void Update()
    {
        this.transform.Translate(0, 0, -3);
        if (!(this.transform.position.z >= this.enemyJeep.transform.position.z - 5))
        {
            UnityEngine.Vector3 v = this.transform.position;
            v.z += 200;
            this.transform.position = v;
            HeliMovement.heliMove = true;
        }
    }
}
