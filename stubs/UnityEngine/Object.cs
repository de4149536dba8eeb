// Stand-in for the Unity engine: objects, game objects and components, as src/ calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>A destroyed object compares equal to null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            if (a is null && b is null) return true;
            if (b is null) return a.destroyed;
            if (a is null) return b.destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>The first component of that type on an active object in the scene.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Scene.ActiveObjects())
            {
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c)) return c;
                }
            }
            return null;
        }

        /// <summary>An active copy of a game object, its components and children, at the scene's root.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = source.CloneInto(null);
            copy.name = source.name + "(Clone)";
            // The copy is always made active, whereas in Unity a clone keeps the original's active
            // state.
            copy.SetActive(true);
            Scene.roots.Add(copy);
            return copy;
        }

        /// <summary>A game object leaves the scene with its children; any other object, such as a material, is only marked.</summary>
        public static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) go.Destroy();
            else obj.destroyed = true;
        }

        /// <summary>Keeps the root of the object's game object through level loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (target == null) return;
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            // A child target marks its root, whereas Unity keeps only root objects and warns
            // otherwise.
            go.transform.root.gameObject.keptOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        private Transform ownTransform;

        /// <summary>
        /// Any string is accepted as a tag, whereas Unity throws for an undefined tag.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>A new object stands at the scene's root.</summary>
        public GameObject(string name = "New Game Object") : this(name, true)
        {
        }

        private GameObject(string name, bool inScene)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            if (inScene) Scene.roots.Add(this);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelf) return false;
                Transform parent = ownTransform.parent;
                return parent == null ? Scene.roots.Contains(this) : parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; no OnEnable or OnDisable is called, unlike Unity.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // No Awake or OnEnable runs on the new component, whereas Unity calls them at once on
            // an active object.
            Component c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            // Only whole names match here; Unity's Find also reads a name containing slashes as a
            // path.
            return Scene.ActiveObjects().FirstOrDefault(go => go.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Scene.ActiveObjects().Where(go => go.tag == tag).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Scene.ActiveObjects().FirstOrDefault(go => go.tag == tag);
        }

        /// <summary>
        /// Calls the method on each behaviour of this object, as the native app's UnitySendMessage
        /// does: a string is converted to the parameter's type, a method without a parameter is
        /// called without one, and an IEnumerator is started as a coroutine of its component.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo[] methods = behaviour.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == methodName && m.GetParameters().Length <= 1)
                    .OrderBy(m => m.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1)
                    .ToArray();
                // A behaviour without the method is skipped silently, and nothing is logged,
                // whereas Unity by default logs an error when no receiver exists.
                if (methods.Length == 0) continue;
                MethodInfo method = methods[0];
                Scene.RunScript(() =>
                {
                    object[] args = new object[0];
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length == 1)
                    {
                        Type type = parameters[0].ParameterType;
                        object arg = value ?? (type == typeof(string) ? string.Empty : null);
                        if (arg is string text && type != typeof(string))
                        {
                            arg = Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        args = new[] { arg };
                    }
                    object result = method.Invoke(behaviour, args);
                    if (result is IEnumerator routine) behaviour.StartCoroutine(routine);
                });
            }
        }

        internal void Destroy()
        {
            foreach (Transform child in ownTransform.children.ToList()) child.gameObject.Destroy();
            foreach (Component c in components) c.destroyed = true;
            destroyed = true;
            if (ownTransform.parentTransform != null) ownTransform.parentTransform.children.Remove(ownTransform);
            Scene.roots.Remove(this);
        }

        /// <summary>A copy of this object and its children, with each component's fields copied.</summary>
        internal GameObject CloneInto(Transform parent)
        {
            GameObject copy = new GameObject(name, false);
            copy.tag = tag;
            copy.activeSelf = activeSelf;
            copy.transform.localPosition = ownTransform.localPosition;
            copy.transform.localRotation = ownTransform.localRotation;
            copy.transform.localScale = ownTransform.localScale;
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                Component clone = (Component)c.ShallowCopy();
                clone.owner = copy;
                clone.OnCloned();
                copy.components.Add(clone);
            }
            foreach (Transform child in ownTransform.children)
            {
                child.gameObject.CloneInto(copy.transform);
            }
            if (parent != null)
            {
                copy.transform.parentTransform = parent;
                parent.children.Add(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        internal virtual void OnCloned()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;

        public bool isActiveAndEnabled
        {
            get { return enabled && !destroyed && owner.activeInHierarchy; }
        }

        internal override void OnCloned()
        {
            started = false;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the first step now, then one step a frame as its yields allow.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            coroutine.Step();
            if (!coroutine.finished) Scene.coroutines.Add(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            if (coroutine == null) return;
            coroutine.finished = true;
            Scene.coroutines.Remove(coroutine);
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private float resumeAt;
        private WWW waitingFor;
        internal int lastFrame = -1;
        internal bool finished;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready
        {
            get
            {
                if (lastFrame >= Scene.frameCount) return false;
                if (waitingFor != null) return waitingFor.isDone;
                return Time.time >= resumeAt;
            }
        }

        /// <summary>One step; a step that throws is logged and ends the coroutine.</summary>
        internal void Step()
        {
            lastFrame = Scene.frameCount;
            bool moved = false;
            Scene.RunScript(() => moved = routine.MoveNext());
            if (!moved)
            {
                finished = true;
                return;
            }
            object yielded = routine.Current;
            waitingFor = yielded as WWW;
            // Only WWW and WaitForSeconds are waited on. Any other yield, including a Coroutine,
            // resumes next frame, whereas Unity waits for a yielded coroutine to finish.
            resumeAt = yielded is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
        }
    }
}
