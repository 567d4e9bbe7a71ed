// Stand-in for the Unity engine (a host that can't be had here): objects, components and scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// An active copy of a GameObject, each component copied, named "NAME(Clone)".
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            copy.activeSelf = true;
            copy.components = new List<Component>();
            foreach (Component component in ((GameObject)original).components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            GameObject.scene.Add(copy);
            return copy;
        }

        /// <summary>
        /// The object is gone at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; internal set; }
        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Host side: a new active object in the loaded scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// There is no hierarchy here, so these are the object's own.
        /// </summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Host side.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.activeSelf && o.name == name);
        }

        /// <summary>
        /// Host side: calls the method on each of the object's scripts, as the engine delivers
        /// OnTriggerEnter and OnCollisionEnter.
        /// </summary>
        public void SendMessage(string methodName, object arg)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, MonoBehaviour.AnyMethod);
                if (method != null)
                {
                    method.Invoke(script, new[] { arg });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static List<Invocation> invocations = new List<Invocation>();

        internal class Invocation
        {
            public MonoBehaviour script;
            public string methodName;
            public double time;
            public float repeatRate;
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invocations.Add(new Invocation { script = this, methodName = methodName, time = Time.now + time, repeatRate = repeatRate });
        }

        /// <summary>
        /// Calls the method of that name with no arguments, private too; false when there is none.
        /// </summary>
        internal bool Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, AnyMethod, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(this, null);
            }
            return method != null;
        }

        /// <summary>
        /// Runs the invokes that are due in game time; those of destroyed objects are dropped.
        /// </summary>
        internal static void RunInvokes()
        {
            foreach (Invocation invocation in invocations.ToList())
            {
                if (!GameObject.scene.Contains(invocation.script.gameObject))
                {
                    invocations.Remove(invocation);
                }
                else if (invocation.time <= Time.now + 1e-6)
                {
                    if (invocation.repeatRate > 0)
                    {
                        invocation.time += invocation.repeatRate;
                    }
                    else
                    {
                        invocations.Remove(invocation);
                    }
                    if (!invocation.script.Call(invocation.methodName))
                    {
                        print("Trying to Invoke method: " + invocation.script.GetType().Name + "." + invocation.methodName + " couldn't be called.");
                    }
                }
            }
        }
    }
}
