using System;
using UnityEngine;

[Serializable]
public partial class EnemyCarControll : MonoBehaviour
{
}
