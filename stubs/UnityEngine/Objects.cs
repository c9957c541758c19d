// A stand-in for the Unity engine: scene objects, their components and the engine's own components.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;
using Num = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
        // Takes effect at the end of the frame in which it comes due.
        public static void Destroy(Object obj, float t = 0) => SceneManager.destroys.Add((obj, Time.time + t));

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy is always active, unlike Unity, where a copy of an inactive object is
            // inactive too; the example's inactive prefabs rely on this to give running copies.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.started = false;
                copy.components.Add(clone);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public bool active = true;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag; no OnEnable or OnDisable message is sent, as Unity would send.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => SceneManager.objects.FirstOrDefault(o => o.active && o.tag == tag);
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            SceneManager.invokes.Add((this, methodName, Time.time + time, repeatRate));
        public static void print(object message) => Console.WriteLine(message);
    }

    // No parent hierarchy: local is world.
    public class Transform : Component
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.Euler(0, 0, 0);

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 forward = rotation * Vector3.forward, up = rotation * new Vector3(0, 1, 0), right = rotation * new Vector3(1, 0, 0);
                float pitch = Degrees(MathF.Asin(Math.Clamp(-forward.y, -1, 1)));
                // Facing straight up or down, yaw and roll turn about the same axis: all of it is read as yaw.
                if (MathF.Abs(forward.y) > 0.99999f)
                    return new Vector3(pitch, Degrees(MathF.Atan2(-right.z, right.x)), 0);
                return new Vector3(pitch, Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, up.y)));
            }
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
        static float Degrees(float radians) => (radians / Mathf.Rad + 360) % 360;

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation.n = Num.Quaternion.Normalize(rotation.n * Quaternion.Euler(xAngle, yAngle, zAngle).n);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
            position += relativeTo == Space.World ? translation : rotation * translation;
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.x != 0 || d.y != 0 || d.z != 0)
                rotation = Quaternion.Euler(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) / Mathf.Rad, MathF.Atan2(d.x, d.z) / Mathf.Rad, 0);
        }
    }

    public enum Space { World, Self }

    public enum PlayMode { StopAll }

    public class AudioSource : Behaviour { public float volume = 1; }

    public class TextMesh : Component { public string text; }

    public class Collision
    {
        public readonly GameObject gameObject;
        public Collision(GameObject gameObject) => this.gameObject = gameObject;
    }

    // Clips are assets, so a clip's state is made on first use.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>
        /// An unknown name gives a new disabled state here, unlike Unity, where the indexer gives
        /// null.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public void Play(string animation, PlayMode mode)
        {
            foreach (var name in states.Keys)
                if (name != animation) Stop(name);
            this[animation].enabled = true;
        }

        public void Stop(string name)
        {
            this[name].enabled = false;
            this[name].time = 0;
        }

        void Update()
        {
            foreach (var state in states.Values)
                if (state.enabled) state.time += Time.deltaTime * state.speed;
        }
    }

    public class AnimationState
    {
        public float speed = 1, time;
        public bool enabled;
    }

    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }
}
