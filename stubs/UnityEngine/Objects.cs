// Stand-in for the Unity engine (UnityEngine): scene objects and components as plain state. The
// scene is the list of live GameObjects; the host sends the lifecycle messages itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Unity defers destruction to the end of the frame, but this stub sends OnDestroy and
        /// takes the object out of the scene at once, and it leaves alone any objects whose
        /// transform has this one as parent, which Unity would destroy with it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                go.SendMessage("OnDestroy");
                foreach (var c in go.components) c.destroyed = true;
                GameObject.scene.Remove(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.SendMessageTo(c, "OnDestroy");
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        /// <summary>
        /// Unlike Unity, this also returns inactive GameObjects and their components, and disabled
        /// components too, so Camera.main can return a disabled camera.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.scene.ToList().SelectMany(g => g.components.OfType<T>().Prepend(g as T)).Where(o => o != null).ToArray();

        /// <summary>
        /// Only this conversion treats a destroyed object as null: without an overloaded ==, a
        /// destroyed object compared with null is not equal to it here, unlike in Unity.
        /// </summary>
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
        public override string ToString() => name;
    }

    public partial class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is sent, and child objects are
        /// unaffected.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this, name = name };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls the named method, public or not, on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var c in components.OfType<MonoBehaviour>().ToList()) SendMessageTo(c, methodName);
        }

        internal void SendMessageTo(Component c, string methodName)
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(c, null);
        }
    }

    public partial class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public partial class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// Here parent is a plain field: position is not made relative to it and does not follow
        /// it, unlike a Unity Transform.
        /// </summary>
        public Transform parent;

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public bool orthographic;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public int cullingMask = -1;

        /// <summary>The first live camera tagged MainCamera, as in Unity.</summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    /// <summary>An axis-aligned box; the transform's rotation is not applied.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Bounds(transform.position + center, new Vector3(size.x * s.x, size.y * s.y, size.z * s.z));
            }
        }
    }

    public static class Time
    {
        /// <summary>Seconds since the start; the host advances it each frame.</summary>
        public static float time { get; set; }
        public static float deltaTime { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
}
