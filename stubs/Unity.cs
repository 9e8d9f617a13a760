// Stand-in for Unity and BepInEx, which can't be had here: only what the plugin and the game's stand-in call.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> all = new();
        public string name;
        public Object() => all.Add(this);
        public static T FindObjectOfType<T>() => Resources.FindObjectsOfTypeAll<T>().FirstOrDefault();
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which keeps the object alive through scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
        /// <summary>
        /// Only null gives false here, while Unity's operator also gives false for a destroyed
        /// object.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() => Object.all.OfType<T>().ToArray();
    }

    public class MonoBehaviour : Object
    {
        static readonly List<IEnumerator> coroutines = new();
        public void StartCoroutine(string methodName) => coroutines.Add((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(this, null));

        // One engine frame: steps each coroutine not waiting; true while any is left.
        public static bool Frame()
        {
            coroutines.RemoveAll(c => !(c.Current is WaitUntil w && !w.predicate()) && !c.MoveNext());
            return coroutines.Count > 0;
        }
    }

    public class GameObject : Object
    {
        readonly List<Object> components = new();
        public Transform transform = new();
        public GameObject(string name = "New Game Object") => this.name = name;

        public T AddComponent<T>() where T : Object, new()
        {
            var component = new T();
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(component, null);
            return component;
        }

        /// <summary>
        /// Searches only this object's own components, unlike Unity, which also searches its
        /// children.
        /// </summary>
        public T GetComponentInChildren<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => components.OfType<T>().ToArray();
    }

    public class Transform { public System.Numerics.Vector3 localScale = System.Numerics.Vector3.One; }
    public class Material : Object { }
    public class MeshRenderer : Object { public Material[] materials; }
    public record Keyframe(float time, float value);
    public record AnimationCurve(params Keyframe[] keys);

    public class WaitUntil(System.Func<bool> predicate) { public System.Func<bool> predicate = predicate; }

    public class WaitForSecondsRealtime : WaitUntil
    {
        public WaitForSecondsRealtime(float time) : base(null)
        {
            var clock = Stopwatch.StartNew();
            predicate = () => clock.Elapsed.TotalSeconds >= time;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}

namespace UnityEngine.Analytics { }
namespace UnityEngine.SceneManagement { }

namespace BepInEx
{
    public class BepInPlugin : System.Attribute { public BepInPlugin(string GUID, string Name, string Version) { } }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}
