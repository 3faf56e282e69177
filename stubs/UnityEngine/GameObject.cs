// Stand-in for the Unity engine (not Unity's code): GameObject with name, tag, active state,
// components (GetComponent adds a missing engine/NGUI/Spine/iTween component, as the scene would
// have held it) and Find over the active scene objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly Transform tr;
        internal bool self = true;
        internal bool isAsset;
        string tagName = "Untagged";

        public GameObject() : this("New Game Object", null)
        {
        }

        public GameObject(string name) : this(name, null)
        {
        }

        internal GameObject(string name, Transform parent)
        {
            this.name = name;
            isAsset = (object)parent != null ? parent.go.isAsset : Engine.makingAssets > 0;
            tr = new Transform();
            tr.go = this;
            components.Add(tr);
            if ((object)parent != null)
            {
                tr.parentT = parent;
                parent.children.Add(tr);
            }
            Engine.AddObject(this);
        }

        public Transform transform { get { return tr; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return self; } }

        public bool activeInHierarchy
        {
            get { return self && ((object)tr.parentT == null || tr.parentT.go.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (self == value) return;
            Engine.ChangeActivation(this, () => self = value);
        }

        public string tag
        {
            get { return tagName; }
            set { tagName = value; }
        }

        public bool CompareTag(string tag)
        {
            return tagName == tag;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T) return (T)(object)c;
            Type type = typeof(T);
            if (!destroyed && type.Assembly == typeof(Object).Assembly && type.IsClass && !type.IsAbstract
                && typeof(Component).IsAssignableFrom(type))
                return (T)(object)AddComponent(type, true);
            return default(T);
        }

        public bool TryGetComponent<T>(out T component)
        {
            foreach (var c in components)
            {
                if (c is T)
                {
                    component = (T)(object)c;
                    return true;
                }
            }
            component = default(T);
            return false;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), false);
        }

        public Component AddComponent(Type componentType)
        {
            return AddComponent(componentType, false);
        }

        internal Component AddComponent(Type type, bool auto)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            c.OnAdded(auto);
            Engine.RegisterComponent(c);
            var mb = c as MonoBehaviour;
            if ((object)mb != null && !isAsset && !Engine.building && activeInHierarchy) Engine.Awaken(mb);
            return c;
        }

        public static GameObject Find(string name)
        {
            var roots = Engine.roots.ToArray();
            if (name.Contains('/'))
            {
                string[] parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) return null;
                foreach (var root in roots)
                {
                    if (root.destroyed || root.name != parts[0] || !root.self) continue;
                    Transform t = root.tr;
                    for (int i = 1; i < parts.Length && (object)t != null; i++)
                    {
                        Transform next = null;
                        foreach (var child in t.children)
                        {
                            if (child.go.self && child.go.name == parts[i]) { next = child; break; }
                        }
                        t = next;
                    }
                    if ((object)t != null) return t.go;
                }
                return null;
            }
            foreach (var root in roots)
            {
                var found = FindDeep(root, name);
                if ((object)found != null) return found;
            }
            return null;
        }

        static GameObject FindDeep(GameObject go, string name)
        {
            if (go.destroyed || !go.self) return null;
            if (go.name == name) return go;
            foreach (var child in go.tr.children)
            {
                var found = FindDeep(child.go, name);
                if ((object)found != null) return found;
            }
            return null;
        }
    }
}
