// Stand-in for the Unity engine (UnityEngine.dll): objects, game objects, components and behaviours with
// Unity's lifecycle (Awake on AddComponent, OnEnable/OnDisable with SetActive, Start before the first Update,
// Destroy at the end of the frame), coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Tracks scene game objects in Engine.objects, queues destruction in Engine.destroyQueue, and
    /// sends Awake, OnEnable, OnDisable and OnDestroy by name through Engine.Send as objects wake,
    /// change activity or die; a component's constructor finds its game object through a per-thread
    /// stack that AddComponent fills.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            // Unity also instantiates a component by cloning its game object and returning the
            // copy's matching component; this stub throws for anything but a game object.
            if (go == null)
                throw new ArgumentException("the stand-in instantiates game objects only");
            GameObject copy = go.Copy(null);
            copy.name = go.name + "(Clone)";
            copy.Activate();
            return copy;
        }

        /// <summary>The first component of the type on an active object of the scene.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
        }

        /// <summary>Destroys the object at the end of the frame, as Unity does.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Engine.destroyQueue.Add(obj);
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        /// <summary>
        /// Unity's Equals treats a destroyed object as equal to null, but here Equals compares
        /// references only, so only == and != see destroyed objects as null.
        /// </summary>
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Unity appends the type name in parentheses; this stub returns the name alone.
        /// </summary>
        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { go = this });
            Engine.objects.Add(this);
        }

        /// <summary>An asset (prefab) that lives outside the scene until it is instantiated.</summary>
        internal static GameObject Asset(string name)
        {
            GameObject go = new GameObject(name);
            Engine.objects.Remove(go);
            go.inScene = false;
            return go;
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return inScene && active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            // Unity also accepts a slash-separated path of parent and child names; this stub
            // matches whole names only.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            Component.Adding(this, typeof(T));
            T c = (T)Activator.CreateInstance(typeof(T), true);
            Component.Added(c);
            components.Add(c);
            if (activeInHierarchy)
                c.Wake();
            return c;
        }

        internal Component Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.OfType<T>().ToArray();
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            if (was)
                ForHierarchy(b => b.Disable());
            active = value;
            if (!was)
                Activate();
        }

        /// <summary>Wakes and enables what has become active in the hierarchy.</summary>
        internal void Activate()
        {
            if (activeInHierarchy)
                ForHierarchy(c => c.Wake());
        }

        internal void ForHierarchy(Action<Component> action)
        {
            foreach (Component c in components.ToArray())
                action(c);
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.active)
                    child.gameObject.ForHierarchy(action);
        }

        /// <summary>A copy of this object, its components' fields and its children, not yet awake.</summary>
        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components.Skip(1))
                copy.Attach(c.Clone());
            foreach (Transform child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }

        internal override void DestroyNow()
        {
            if (activeInHierarchy)
                ForHierarchy(c => c.Disable());
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyNow();
            foreach (Component c in components.Skip(1).ToArray())
                c.DestroyNow();
            transform.SetParent(null, false);
            Engine.objects.Remove(this);
            base.DestroyNow();
        }
    }

    public class Component : Object
    {
        /// <summary>The components being added, innermost last (a constructor may add others).</summary>
        [ThreadStatic] static Stack<KeyValuePair<GameObject, Type>> adding;
        internal GameObject go;

        internal static void Adding(GameObject owner, Type type)
        {
            (adding ?? (adding = new Stack<KeyValuePair<GameObject, Type>>())).Push(new KeyValuePair<GameObject, Type>(owner, type));
        }

        internal static void Added(Component c)
        {
            if (adding.Count > 0 && adding.Peek().Key == c.go && adding.Peek().Value == c.GetType())
                adding.Pop();
        }

        /// <summary>
        /// A component made by AddComponent joins its game object; one made with new gets a game object of
        /// its own, named after its type, and wakes at the start of the next frame.
        /// </summary>
        public Component()
        {
            if (this is Transform)
                return;
            if (adding != null && adding.Count > 0 && GetType() == adding.Peek().Value)
            {
                go = adding.Pop().Key;
                return;
            }
            GameObject own = new GameObject(GetType().Name);
            go = own;
            own.components.Add(this);
            Engine.waking.Add(this);
        }

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }

        internal virtual Component Clone()
        {
            Component c = (Component)MemberwiseClone();
            c.Reset();
            return c;
        }

        internal virtual void Reset() { }
        internal virtual void Wake() { }
        internal virtual void Disable() { }

        internal override void DestroyNow()
        {
            if (go.activeInHierarchy)
                Disable();
            go.components.Remove(this);
            base.DestroyNow();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awake, started, enabledNow;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                if (value && go.activeInHierarchy)
                    Wake();
                else if (!value)
                    Disable();
            }
        }

        internal bool Live { get { return enabledNow && !destroyed; } }

        internal override void Reset() { awake = started = enabledNow = false; }

        internal override void Wake()
        {
            if (!awake)
            {
                awake = true;
                Engine.Send(this, "Awake");
            }
            if (isEnabled && !enabledNow && !destroyed)
            {
                enabledNow = true;
                Engine.Send(this, "OnEnable");
            }
        }

        internal override void Disable()
        {
            if (!enabledNow)
                return;
            enabledNow = false;
            Engine.Send(this, "OnDisable");
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            if (awake)
                Engine.Send(this, "OnDestroy");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Unity refuses to start a coroutine on an inactive game object and logs an error;
            // this stub starts it anyway.
            Coroutine co = new Coroutine(this, routine);
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time });
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.invokes.Any(i => i.target == this && i.method == methodName);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
        }
    }
}
