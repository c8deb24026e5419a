// Stand-in for the Unity engine: only the members that the game's scripts and the example call.
// Engine.RunFrame plays the engine's frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using Num = System.Numerics;

namespace UnityEngine {
    public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;

        static Application () {
            // The iOS player links native plugins into the app; here "__Internal" is the C stand-in
            // built beside this assembly.
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) => name != "__Internal" ? IntPtr.Zero
                : NativeLibrary.Load(Path.Combine(Path.GetDirectoryName(typeof(Application).Assembly.Location), "libios_native.so"));
        }
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }

    public static class GUIUtility {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static class SystemInfo {
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public static class Debug {
        public static void Log (object message) {
            Console.WriteLine(message);
        }
    }

    public class DisallowMultipleComponentAttribute : Attribute {
    }

    public class Object {
        internal bool destroyed;

        public static void Destroy (Object obj) {
            Engine.toDestroy.Add(obj);
        }

        public static implicit operator bool (Object obj) {
            return obj is not null && !obj.destroyed;
        }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject () {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T> () where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script) {
                Engine.scripts.Add(script);
            }
            return component;
        }

        /// <summary>
        /// Calls the method of that name on each script of the object, private ones too, as an
        /// animation event does.
        /// </summary>
        public void SendMessage (string methodName, object value) {
            foreach (var component in components.ToList()) {
                Engine.method(component, methodName)?.Invoke(component, new[] { value });
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public class Camera : Component {
    }

    public class MonoBehaviour : Component {
        internal bool started;
    }

    public static class Engine {
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Object> toDestroy = new List<Object>();

        internal static MethodInfo method (object target, string name) {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        private static void call (string name, IEnumerable<MonoBehaviour> targets) {
            foreach (var script in targets.ToList()) {
                method(script, name)?.Invoke(script, null);
            }
        }

        /// <summary>
        /// One frame: Start once on each new script, then Update and LateUpdate on every live one,
        /// then what was destroyed goes at the end of the frame.
        /// </summary>
        public static void RunFrame (float deltaTime) {
            Time.deltaTime = deltaTime;
            var live = scripts.Where(script => script).ToList();
            call("Start", live.Where(script => !script.started));
            live.ForEach(script => script.started = true);
            call("Update", live.Where(script => script));
            call("LateUpdate", live.Where(script => script));
            foreach (var obj in toDestroy) {
                obj.destroyed = true;
                (obj as GameObject)?.components.ForEach(component => component.destroyed = true);
            }
            toDestroy.Clear();
            scripts.RemoveAll(script => !script);
        }
    }

    public struct Vector3 {
        public float x, y, z;
        public static Vector3 back => new Vector3(0, 0, -1);

        public Vector3 (float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Num.Vector3 numerics => new Num.Vector3(x, y, z);

        public static Vector3 operator - (Vector3 a, Vector3 b) {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
            var v = Num.Vector3.Lerp(a.numerics, b.numerics, Math.Clamp(t, 0, 1));
            return new Vector3(v.X, v.Y, v.Z);
        }

        public override string ToString () {
            return $"({x:F2}, {y:F2}, {z:F2})";
        }
    }

    public struct Quaternion {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };

        /// <summary>
        /// The shortest-arc rotation that turns fromDirection into toDirection.
        /// </summary>
        public void SetFromToRotation (Vector3 fromDirection, Vector3 toDirection) {
            var from = Num.Vector3.Normalize(fromDirection.numerics);
            var to = Num.Vector3.Normalize(toDirection.numerics);
            var axis = Num.Vector3.Cross(from, to);
            var q = new Num.Quaternion(axis, 1 + Num.Vector3.Dot(from, to));
            if (q.W < 1e-6f) {
                // Opposite directions: half a turn about any axis perpendicular to fromDirection.
                axis = Num.Vector3.Cross(from, Math.Abs(from.X) < 0.9f ? Num.Vector3.UnitX : Num.Vector3.UnitY);
                q = new Num.Quaternion(axis, 0);
            }
            q = Num.Quaternion.Normalize(q);
            (x, y, z, w) = (q.X, q.Y, q.Z, q.W);
        }

        public override string ToString () {
            return $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
        }
    }

    public class AndroidJavaClass {
        private readonly string className;

        public AndroidJavaClass (string className) {
            this.className = className;
        }

        /// <summary>
        /// Calls the public static method of that name on the loaded class whose full name is the
        /// Java class name; like the real bridge, a missing class or method fails only here.
        /// </summary>
        public void CallStatic (string methodName, params object[] args) {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T> (string methodName, params object[] args) {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(className)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("ClassNotFoundException: " + className);
            var found = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static)
                ?? throw new MissingMethodException("NoSuchMethodError: " + className + "." + methodName);
            return (T)found.Invoke(null, args);
        }
    }
}
