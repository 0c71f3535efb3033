// Stand-in for the Unity engine's UnityEngine namespace. Unity does not run here and is not rebuilt:
// this holds only the members that the game's scripts, the host in example/ and the tests call, working
// as in Unity. The host does the rest of the engine's part: it builds the scenes, calls the scripts'
// messages each frame and applies scene loads. Members marked internal are the host's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Removes the object and everything under it from the scene.</summary>
        public static void Destroy(Object obj)
        {
            Transform root = ((GameObject)obj).transform;
            GameObject.sceneObjects.RemoveAll(o => o.transform.IsChildOf(root));
        }

        /// <summary>Keeps the object when the next scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>The first component of the type on an active object, skipping disabled behaviours; else null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        /// <summary>The components of the type on active objects, skipping disabled behaviours.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>()
                .Where(c => !(c is Behaviour behaviour) || behaviour.enabled).ToArray();
        }
    }

    public class GameObject : Object
    {
        /// <summary>The objects of the open scene and those kept from earlier ones.</summary>
        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type type in components.Where(t => t != typeof(RectTransform)))
            {
                AddComponent(type);
            }
            sceneObjects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name)
        {
            return sceneObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return sceneObjects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>Searches this object, then its active children depth first.</summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            return found != null ? found : transform.children.Where(c => c.gameObject.activeInHierarchy)
                .Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>The world position: the parent's position plus the local one.</summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>Setting it keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public bool IsChildOf(Transform parent)
        {
            return this == parent || (this.parent != null && this.parent.IsChildOf(parent));
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        /// <summary>How often Play was called: there is no sound device, so the host shows this.</summary>
        internal int plays;

        public void Play()
        {
            isPlaying = true;
            plays++;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class MeshRenderer : Component
    {
        Material instance;

        /// <summary>This renderer's own copy of its material.</summary>
        public Material material
        {
            get { return instance ?? (instance = new Material()); }
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject { get; internal set; }
    }

    public struct JointMotor2D
    {
        public float motorSpeed;
        public float maxMotorTorque;
    }

    public struct JointSuspension2D
    {
        public float frequency;
        public float angle;
    }

    public class WheelJoint2D : Behaviour
    {
        JointMotor2D jointMotor;
        public JointSuspension2D suspension;
        public bool useMotor;

        /// <summary>Assigning a motor switches useMotor on, as Unity's 2D joints do.</summary>
        public JointMotor2D motor
        {
            get { return jointMotor; }
            set
            {
                jointMotor = value;
                useMotor = true;
            }
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        /// <summary>t is clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green
        {
            get { return new Color(0f, 1f, 0f); }
        }

        public static Color red
        {
            get { return new Color(1f, 0f, 0f); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>Scaled game time in seconds; the host advances it each frame.</summary>
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    /// <summary>
    /// Saved values, kept in a plain text file, one "key int|float value" a line, so they survive a
    /// restart. The file is the setting PLAYERPREFS_FILE, else playerprefs.txt in the working folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, object> saved;

        internal static string path
        {
            get { return file ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
            set
            {
                file = value;
                saved = null;
            }
        }

        /// <summary>The saved values, read from the file on first use.</summary>
        internal static Dictionary<string, object> values
        {
            get
            {
                if (saved == null)
                {
                    saved = new Dictionary<string, object>();
                    foreach (string[] line in File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split(' ')) : new string[0][])
                    {
                        if (line.Length == 3 && line[1] == "int")
                        {
                            saved[line[0]] = int.Parse(line[2], CultureInfo.InvariantCulture);
                        }
                        else if (line.Length == 3 && line[1] == "float")
                        {
                            saved[line[0]] = float.Parse(line[2], CultureInfo.InvariantCulture);
                        }
                    }
                }
                return saved;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Save(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Save(key, value);
        }

        static void Save(string key, object value)
        {
            values[key] = value;
            File.WriteAllLines(path, values.Select(v => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}",
                v.Key, v.Value is int ? "int" : "float", v.Value)));
        }
    }
}
