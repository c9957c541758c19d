using System;
using UnityEngine;

[Serializable]
public partial class flasing : MonoBehaviour
{
}
