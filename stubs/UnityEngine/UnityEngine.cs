// A plain stand-in for the Unity engine, not a rebuild: only the members that src/ and example/ call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        // The loaded scene's live objects, oldest first; never prefabs.
        internal static readonly List<GameObject> live = new();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.components = original.components.Select(c => c.Copy(copy)).ToList();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            live.Add(copy);
            return copy;
        }

        /// <summary>
        /// Removal is immediate in this stub, whereas Unity's Destroy waits until the current
        /// Update loop ends. It also accepts only a GameObject, not any Object.
        /// </summary>
        public static void Destroy(GameObject obj) => live.Remove(obj);
    }

    public class GameObject : Object
    {
        public string tag;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null)
        {
            // A component without the method is skipped silently here. Unity's SendMessage
            // defaults to requiring a receiver and logs an error when none has the method.
            foreach (var c in components.ToArray()) c.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy(GameObject to)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = to;
            return c;
        }

        internal void Call(string methodName, object value)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component
    {
        static readonly List<(GameObject owner, System.Action<float> step)> repeats = new();

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            float wait = time;
            repeats.Add((gameObject, seconds =>
            {
                if ((wait -= seconds) > 1e-4f) return;
                wait += repeatRate;
                Call(methodName, null);
            }));
        }

        // One fixed step: calls the repeats that fall due while their objects live.
        internal static void Tick(float seconds)
        {
            repeats.RemoveAll(r => !live.Contains(r.owner));
            foreach (var r in repeats.ToArray()) r.step(seconds);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component { }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public class AudioSource : Component
    {
        internal static int played;
        public void Play() => played++;
    }

    public class SerializeField : System.Attribute { }

    public struct Quaternion { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        /// <summary>
        /// This stub always steps by Time.fixedDeltaTime and takes no max speed or delta time
        /// argument. Unity's SmoothDamp has both and uses Time.deltaTime by default.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime) =>
            new Vector3(Damp(current.x, target.x, ref currentVelocity.x, smoothTime),
                Damp(current.y, target.y, ref currentVelocity.y, smoothTime),
                Damp(current.z, target.z, ref currentVelocity.z, smoothTime));

        // One implicit step of a damped spring that settles in about smoothTime and stops on target.
        static float Damp(float current, float target, ref float velocity, float smoothTime)
        {
            float w = 4 / System.Math.Max(smoothTime, 1e-4f), dt = Time.fixedDeltaTime, gap = current - target;
            velocity = (velocity - w * w * dt * gap) / ((1 + w * dt) * (1 + w * dt));
            if ((gap + velocity * dt) * gap >= 0) return current + velocity * dt;
            velocity = 0;
            return target;
        }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new();
        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Random
    {
        static readonly System.Random source = new();
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
        public static int Range(int min, int max) => source.Next(min, max);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loaded once the host's command is done, as the engine loads on the next frame.
        internal static int? pending;
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
    }
}
