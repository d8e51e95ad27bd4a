// Stand-in for the Unity engine, not Unity: the members the game's scripts call and what a host needs
// to drive them. Logs, sounds and addresses print to the console; physics is 2D trigger boxes only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum Space
    {
        Self
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 v, float f)
        {
            return new Vector3(v.x * f, v.y * f, v.z * f);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public struct Quaternion
    {
        // Degrees about z.
        public float z;

        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { z = euler.z };
        }
    }

    public class Object
    {
        public string name;

        // Callers pass 0: the object goes at once, and its children go inactive with it.
        public static void Destroy(Object obj, float t)
        {
            GameObject go = obj as GameObject;
            if (go == null || go.destroyed)
            {
                return;
            }
            go.destroyed = true;
            SceneManager.objects.Remove(go);
            foreach (Component c in go.components)
            {
                SceneManager.Send(c, "OnDestroy");
            }
        }

        /// <summary>
        /// Unity's Instantiate runs Awake on an active clone before it returns and also copies
        /// child objects. This stub copies only the top object's components, member by member, and
        /// leaves Awake and Start for the next Step.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject prefab = original as GameObject;
            GameObject copia = new GameObject(prefab.name + "(Clone)");
            copia.tag = prefab.tag;
            copia.transform.localPosition = position;
            copia.transform.rotation = rotation;
            foreach (Component c in prefab.components)
            {
                Component nuevo = (Component)c.MemberwiseClone();
                nuevo.gameObject = copia;
                nuevo.awoken = nuevo.started = false;
                copia.components.Add(nuevo);
            }
            return copia as T;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        public readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        // Joins the scene; a host keeps a prefab out by removing it from SceneManager.objects.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            SceneManager.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity runs Awake as a component is added to an active object; here Awake and Start wait
        /// for the next Step.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return SceneManager.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform
    {
        public GameObject gameObject;
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        /// <summary>
        /// Unity's world position also applies the parents' rotation and scale; this stub only adds
        /// up the local positions.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
        }

        // Only false is passed: the local values are kept under the new parent.
        public void SetParent(Transform nuevo, bool worldPositionStays)
        {
            parent = nuevo;
        }

        // Along the object's own axes, turned by its z rotation (Space.Self).
        public void Translate(Vector3 v, Space space)
        {
            double a = rotation.z * Math.PI / 180;
            localPosition = localPosition + new Vector3((float)(v.x * Math.Cos(a) - v.y * Math.Sin(a)), (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a)));
        }
    }

    public class Collider2D : Component
    {
        // The trigger box's width and height.
        public Vector3 size;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Play " + gameObject.name);
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("Stop " + gameObject.name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>
    /// Values live only in this dictionary for the life of the process, unlike Unity, which keeps
    /// them between runs, and only ints are stored.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> valores = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return valores.TryGetValue(key, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            valores[key] = value;
        }
    }

    public static class Time
    {
        /// <summary>
        /// A constant in this stub; in Unity fixedDeltaTime is a settable property whose default is
        /// 0.02.
        /// </summary>
        public const float fixedDeltaTime = 0.02f;
        public static float deltaTime, timeSinceLevelLoad;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();

        public static int Range(int min, int max)
        {
            return azar.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)azar.NextDouble() * (max - min);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene's objects in the order made, and the host's scene builders by name.
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string pendiente;
        static float tiempoFijo;
        static HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();

        public static void LoadScene(string sceneName)
        {
            pendiente = sceneName;
        }

        // One frame: a pending scene load, Awake and Start, fixed steps with triggers, Update.
        public static void Step(float frameTime)
        {
            if (pendiente != null)
            {
                string escena = pendiente;
                pendiente = null;
                foreach (GameObject o in objects.ToList())
                {
                    Object.Destroy(o, 0);
                }
                Time.timeSinceLevelLoad = tiempoFijo = 0;
                tocando.Clear();
                builders[escena]();
            }
            foreach (Component c in Scripts().Where(c => !c.awoken))
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            foreach (Component c in Scripts().Where(c => !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
            tiempoFijo += frameTime * Time.timeScale;
            while (tiempoFijo >= Time.fixedDeltaTime)
            {
                tiempoFijo -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Run("FixedUpdate");
                Triggers();
            }
            Time.deltaTime = frameTime * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            Run("Update");
        }

        static List<Component> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(c => c is MonoBehaviour).ToList();
        }

        static void Run(string metodo)
        {
            foreach (Component c in Scripts().Where(c => c.gameObject.activeInHierarchy))
            {
                Send(c, metodo);
            }
        }

        // Calls a script's method by name, private ones too, as Unity does.
        internal static void Send(Component c, string metodo, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>
        /// Unlike Unity, any two overlapping active boxes send OnTriggerEnter2D to both objects,
        /// with no Rigidbody2D or trigger flag needed and rotation ignored. No Stay or Exit message
        /// is ever sent.
        /// </summary>
        static void Triggers()
        {
            List<Collider2D> cajas = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            HashSet<(Collider2D, Collider2D)> ahora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cajas.Count; i++)
            {
                for (int j = i + 1; j < cajas.Count; j++)
                {
                    Vector3 a = cajas[i].transform.position, b = cajas[j].transform.position;
                    if (Math.Abs(a.x - b.x) * 2 < cajas[i].size.x + cajas[j].size.x && Math.Abs(a.y - b.y) * 2 < cajas[i].size.y + cajas[j].size.y)
                    {
                        ahora.Add((cajas[i], cajas[j]));
                    }
                }
            }
            foreach ((Collider2D a, Collider2D b) in ahora.Except(tocando))
            {
                foreach ((Collider2D caja, Collider2D otra) in new[] { (a, b), (b, a) })
                {
                    // Checked before each script: one may have destroyed the object.
                    foreach (Component c in caja.gameObject.components.ToList().Where(c => caja.gameObject.activeInHierarchy))
                    {
                        Send(c, "OnTriggerEnter2D", otra);
                    }
                }
            }
            tocando = ahora;
        }
    }
}
