// Stand-in for the engine's player loop: holds the scene's objects and runs one frame at a time
// (Awake, Start, Update, invokes, coroutines, OnGUI, then the destroys), on game time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeat;
        }

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly List<GameObject> Roots = new List<GameObject>();
        public static float FrameStep = 1f / 30f;
        public static string SaveFolder = "save";
        // The scene that SceneManager asked for; the host builds it at the end of the frame.
        public static string RequestedScene;
        public static readonly List<Exception> Errors = new List<Exception>();

        // Game time, kept in double so that a second is thirty frames exactly.
        internal static double now;
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();

        // Empties the scene, as a scene change does.
        public static void Clear()
        {
            foreach (GameObject root in Roots.ToList())
            {
                MarkDestroyed(root);
            }
            Roots.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            awoken.Clear();
            RequestedScene = null;
        }

        public static GameObject SceneObject(string name)
        {
            GameObject made = new GameObject(name);
            made.sceneObject = true;
            made.SetActive(false);
            return made;
        }

        public static GameObject Prefab(string name)
        {
            GameObject made = new GameObject(name);
            made.sceneObject = true;
            made.prefab = true;
            Roots.Remove(made);
            return made;
        }

        public static void Frame()
        {
            Time.deltaTime = FrameStep * Time.timeScale;
            now += (double)FrameStep * Time.timeScale;
            // A coroutine started during this frame goes on from its yield in the next one.
            List<Coroutine> resumed = coroutines.ToList();

            List<MonoBehaviour> scripts = Running().ToList();
            // Awake runs here in the first frame that finds the script enabled on an active
            // object, not at once on creation or AddComponent as in Unity.
            foreach (MonoBehaviour script in scripts.Where(s => awoken.Add(s)))
            {
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(Alive))
            {
                Call(script, "Update");
            }

            foreach (Invocation invocation in invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ToList())
            {
                if (invocation.repeat >= 0f)
                {
                    invocation.due += Math.Max(invocation.repeat, FrameStep);
                }
                else
                {
                    invokes.Remove(invocation);
                }
                if (Alive(invocation.target))
                {
                    Call(invocation.target, invocation.method);
                }
            }
            invokes.RemoveAll(i => !Alive(i.target));

            foreach (Coroutine coroutine in resumed)
            {
                coroutine.Step();
            }
            coroutines.RemoveAll(c => c.done);

            foreach (MonoBehaviour script in scripts.Where(Alive))
            {
                Call(script, "OnGUI");
            }
            GUI.pressed = null;
            Input.pressed.Clear();

            foreach (Object obj in destroyQueue.ToList())
            {
                if (obj is GameObject)
                {
                    GameObject go = (GameObject)obj;
                    go.transform.parent = null;
                    Roots.Remove(go);
                    MarkDestroyed(go);
                }
                else if (obj is Component)
                {
                    ((Component)obj).gameObject.components.Remove((Component)obj);
                    obj.destroyed = true;
                }
            }
            destroyQueue.Clear();
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return Roots.ToList().SelectMany(Active).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(s => s.enabled);
        }

        static IEnumerable<GameObject> Active(GameObject go)
        {
            if (!go.activeSelf)
            {
                return Enumerable.Empty<GameObject>();
            }
            return new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Active(c.gameObject)));
        }

        static bool Alive(MonoBehaviour script)
        {
            return !script.destroyed && !script.gameObject.destroyed;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo m = Method(script.GetType(), method, 0);
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        // The engine logs an exception in a script and goes on with the frame.
        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static MethodInfo Method(Type type, string name, int argCount)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(AnyInstance | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount);
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        // SendMessage: calls the method by name on every component of the object that has it.
        public static void Send(GameObject target, string methodName, object[] args)
        {
            bool any = false;
            foreach (Component component in target.components.ToList())
            {
                MethodInfo m = Method(component.GetType(), methodName, args.Length);
                if (m == null)
                {
                    continue;
                }
                ParameterInfo[] ps = m.GetParameters();
                object[] values = new object[args.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    // An argument of another type is converted from its text, and a GameObject
                    // parameter is looked up through Path, which makes missing objects; Unity's
                    // SendMessage passes its value as it is.
                    values[i] = Convert(args[i], ps[i].ParameterType);
                }
                any = true;
                try
                {
                    m.Invoke(component, values);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // With no receiver this throws MissingMethodException, where Unity's SendMessage by
            // default logs an error and goes on.
            if (!any)
            {
                throw new MissingMethodException(target.name, methodName);
            }
        }

        static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            string text = value.ToString();
            if (type == typeof(GameObject))
            {
                return Path(text);
            }
            return System.Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        // An object by its path from a root ("HouseMini/HouseMini_3"); missing parts are made.
        public static GameObject Path(string path)
        {
            string[] parts = path.Split('/');
            GameObject root = Roots.FirstOrDefault(r => r.name == parts[0]) ?? SceneObject(parts[0]);
            Transform t = root.transform;
            for (int i = 1; i < parts.Length; i++)
            {
                t = t.FindChild(parts[i]);
            }
            return t.gameObject;
        }
    }
}
