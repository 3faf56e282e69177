// Stand-in for the Unity engine (not Unity's code): the base Object, with Unity's null rule
// (a destroyed object equals null), deferred Destroy and a deep-copying Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;
        string objName = "";

        public string name
        {
            get
            {
                var c = this as Component;
                if (c != null) return (object)c.go == null ? null : c.go.name;
                return objName;
            }
            set
            {
                var c = this as Component;
                if (c != null) { if ((object)c.go != null) c.go.name = value; return; }
                objName = value;
            }
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed;
            bool yNull = (object)y == null || y.destroyed;
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            if (other == null) return destroyed;
            var o = other as Object;
            if ((object)o == null) return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.ScheduleDestroy(obj, t);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var go = original as GameObject;
            var comp = original as Component;
            if (go == null && comp != null) go = comp.go;
            if (go == null)
            {
                var copy = original.CloneRaw();
                copy.name = original.name + "(Clone)";
                return (T)copy;
            }

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copies = new List<Component>();
            GameObject root = CloneTree(go, null, map, copies);
            root.name = go.name + "(Clone)";
            root.transform.localPosition = position;
            foreach (var c in copies) Remap(c, map);
            foreach (var c in copies) c.OnCloned();
            Engine.BringToLife(root);
            if (comp != null) return (T)map[comp];
            return (T)(Object)root;
        }

        internal Object CloneRaw()
        {
            var copy = (Object)MemberwiseClone();
            copy.id = ++nextId;
            return copy;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> copies)
        {
            var dst = new GameObject(src.name, parent);
            dst.tag = src.tag;
            dst.self = src.self;
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            dt.local = st.local;
            dt.scale = st.scale;
            dt.euler = st.euler;
            map[st] = dt;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var copy = (Component)c.CloneRaw();
                copy.go = dst;
                copy.ResetLife();
                dst.components.Add(copy);
                map[c] = copy;
                copies.Add(copy);
            }
            foreach (var child in st.children)
                CloneTree(child.go, dt, map, copies);
            Engine.RegisterComponents(dst);
            return dst;
        }

        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> FieldsOf(Type type)
        {
            List<FieldInfo> list;
            if (fieldCache.TryGetValue(type, out list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            fieldCache[type] = list;
            return list;
        }

        // Points every field of a copied component that refers into the original tree at the copy;
        // arrays and lists are copied so that the copy does not share them with the original.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            foreach (var f in FieldsOf(c.GetType()))
            {
                object v = f.GetValue(c);
                if (v == null) continue;
                if (v is Object)
                {
                    Object n;
                    if (map.TryGetValue((Object)v, out n)) f.SetValue(c, n);
                }
                else if (v is Array)
                {
                    var a = (Array)((Array)v).Clone();
                    if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                        for (int i = 0; i < a.Length; i++) a.SetValue(MapItem(a.GetValue(i), map), i);
                    f.SetValue(c, a);
                }
                else if (v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                {
                    var l = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var item in (IList)v) l.Add(MapItem(item, map));
                    f.SetValue(c, l);
                }
            }
        }

        static object MapItem(object item, Dictionary<Object, Object> map)
        {
            var o = item as Object;
            Object n;
            if ((object)o != null && map.TryGetValue(o, out n)) return n;
            return item;
        }
    }
}
