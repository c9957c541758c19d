/*
 * Floats a TextMesh label up and forward each frame and destroys it once more than 2 seconds have
 * passed since Start.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Popup : MonoBehaviour
{
    private float life;
    private float birthTime;
    private string text;

    public Popup()
    {
        this.life = 2;
    }

    public virtual void Start()
    {
        this.birthTime = UnityEngine.Time.time;
        this.text = this.transform.GetComponent<UnityEngine.TextMesh>().text;
    }

    public virtual void Update()
    {
        // Destroy takes effect after this frame, so the moves below still run once more.
        if (!(UnityEngine.Time.time - this.birthTime <= this.life))
            UnityEngine.Object.Destroy(this.gameObject);
        var v = this.transform.position;
        v.y += 0.5f;
        this.transform.position = v;
        v = this.transform.position;
        v.z += 0.3f;
        this.transform.position = v;
    }
}
