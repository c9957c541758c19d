/*
 * Sets this object's AudioSource volume once at start from a stored preference.
 */
using System;
using UnityEngine;

[Serializable]
public partial class AudioControl : MonoBehaviour
{
    public virtual void Start()
    {
        // An unset SoundOff key reads as 0, so sound starts on.
        if (PlayerPrefs.GetInt("SoundOff") == 0)
            this.GetComponent<AudioSource>().volume = 1;
        else
            this.GetComponent<AudioSource>().volume = 0;
    }
}
