using System;
using UnityEngine;

[Serializable]
public partial class Popup : MonoBehaviour
{
    private float life;
    private float BirthTime;
    private string textmesh;

    public Popup()
    {
        this.life = 2;
    }

    public virtual void Start()
    {
        this.BirthTime = UnityEngine.Time.time;
        // Copies the mesh's text once at Start.
        this.textmesh = ((UnityEngine.TextMesh)this.transform.GetComponent(typeof(UnityEngine.TextMesh))).text;
    }

    public virtual void Update()
    {
        // Destroyed once more than life (2 s) has passed since Start.
        if (!(UnityEngine.Time.time - this.BirthTime <= this.life))
            UnityEngine.Object.Destroy(this.gameObject);
        // Rises 0.5 and drifts 0.3 in z each frame, not scaled by time.
        float f = this.transform.position.y + 0.5f;
        var v = this.transform.position;
        float f2;
        UnityEngine.Vector3 v2;
        float f3;
        v.y = f3 = f;
        this.transform.position = v;
        f2 = this.transform.position.z + 0.3f;
        v2 = this.transform.position;
        float f4;
        v2.z = f4 = f2;
        this.transform.position = v2;
    }
}
