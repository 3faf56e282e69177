// Stand-in for the Unity engine (not Unity's code): Transform with parent/children, positions
// without rotation (world = parent's world position + parent's world scale * local), and a Find
// that creates a missing child (the stand-in for the scene's unwritten objects).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Vector3 local;
        internal Vector3 scale = new Vector3(1f, 1f, 1f);
        internal Vector3 euler;
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        internal Vector3 lossy
        {
            get { return (object)parentT == null ? scale : Vector3.Scale(parentT.lossy, scale); }
        }

        public Vector3 position
        {
            get
            {
                if ((object)parentT == null) return local;
                // World position ignores rotation in this stub and only scales by the parent's
                // lossy scale, unlike Unity, which also rotates by the parent.
                return parentT.position + Vector3.Scale(parentT.lossy, local);
            }
            set
            {
                if ((object)parentT == null) local = value;
                else local = Vector3.Divide(value - parentT.position, parentT.lossy, local);
            }
        }

        public Vector3 localPosition
        {
            get { return local; }
            set { local = value; }
        }

        public Vector3 localScale
        {
            get { return scale; }
            set { scale = value; }
        }

        public Vector3 eulerAngles
        {
            get { return euler; }
            set { euler = value; }
        }

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value, true); }
        }

        public Vector3 up
        {
            get
            {
                // Only the z angle is read here, unlike Unity, which uses the full rotation.
                double z = euler.z * Math.PI / 180.0;
                return new Vector3((float)-Math.Sin(z), (float)Math.Cos(z), 0f);
            }
            set { euler.z = Angle(Math.Atan2(-value.x, value.y)); }
        }

        public Vector3 right
        {
            get
            {
                double z = euler.z * Math.PI / 180.0;
                return new Vector3((float)Math.Cos(z), (float)Math.Sin(z), 0f);
            }
            set { euler.z = Angle(Math.Atan2(value.y, value.x)); }
        }

        static float Angle(double radians)
        {
            double d = radians * 180.0 / Math.PI;
            if (d < 0) d += 360.0;
            return (float)d;
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var child in t.children)
                {
                    if (child.go.name == part) { next = child; break; }
                }
                // A missing name creates that child here and returns it, so this stub never gives
                // null, unlike Unity, whose Find returns null.
                if ((object)next == null) next = new GameObject(part, t).tr;
                t = next;
            }
            return t;
        }

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if ((object)parent != null && parent.destroyed) parent = null;
            if ((object)parent == parentT) return;
            Vector3 worldPos = position;
            Vector3 worldScale = lossy;
            Engine.ChangeActivation(go, () =>
            {
                if ((object)parentT != null) parentT.children.Remove(this);
                else Engine.roots.Remove(go);
                parentT = parent;
                if ((object)parent != null) parent.children.Add(this);
                else if (!go.isAsset) Engine.roots.Add(go);
            });
            if (worldPositionStays)
            {
                if ((object)parentT != null) scale = Vector3.Divide(worldScale, parentT.lossy, scale);
                else scale = worldScale;
                position = worldPos;
            }
        }
    }
}
