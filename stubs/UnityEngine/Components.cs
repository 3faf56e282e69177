// Stand-in for the Unity engine (not Unity's code): Component, Behaviour, MonoBehaviour and the
// plain engine components the game touches (Camera, AudioSource, renderers, Animator).
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public Transform transform { get { return go.tr; } }

        public GameObject gameObject { get { return go; } }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public bool TryGetComponent<T>(out T component)
        {
            return go.TryGetComponent(out component);
        }

        public bool CompareTag(string tag)
        {
            return go.CompareTag(tag);
        }

        // Called once the component is on its object (auto: added by GetComponent for the scene).
        internal virtual void OnAdded(bool auto)
        {
        }

        // A copy made by Instantiate starts unawakened.
        internal void ResetLife()
        {
            var mb = this as MonoBehaviour;
            if ((object)mb != null)
            {
                mb.awakened = false;
                mb.started = false;
            }
        }

        // Called on a copy made by Instantiate, after its fields were re-pointed.
        internal virtual void OnCloned()
        {
        }
    }

    public class Behaviour : Component
    {
        internal bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                EnabledChanged();
            }
        }

        internal virtual void EnabledChanged()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awakened;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        internal override void EnabledChanged()
        {
            if (awakened && !destroyed && go.activeInHierarchy) Engine.Send(this, on ? "OnEnable" : "OnDisable");
        }

    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Engine.MainCamera(); } }

        public float orthographicSize { get; set; } = 5f;

        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        float PixelsPerUnit { get { return Screen.height / (2f * orthographicSize); } }

        /// <summary>
        /// Both conversions treat the camera as unrotated and orthographic over the whole screen,
        /// ignoring rect, whereas Unity uses the camera's full projection and viewport.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float ppu = PixelsPerUnit;
            return new Vector3((position.x - c.x) * ppu + Screen.width / 2f, (position.y - c.y) * ppu + Screen.height / 2f, position.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float ppu = PixelsPerUnit;
            return new Vector3((position.x - Screen.width / 2f) / ppu + c.x, (position.y - Screen.height / 2f) / ppu + c.y, position.z + c.z);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        /// <summary>
        /// Play and PlayOneShot do nothing in this stub, whereas in Unity they start the clip
        /// playing on the source.
        /// </summary>
        public void Play()
        {
        }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Renderer : Component
    {
        Material[] mats = { new Material() };

        public bool enabled { get; set; } = true;

        public Material material
        {
            // This getter returns the stored material itself, whereas Unity's material getter
            // makes and returns a copy unique to this renderer.
            get { return mats[0]; }
            set { mats[0] = value; }
        }

        public Material[] materials
        {
            get { return mats; }
            set { mats = value; }
        }

        internal override void OnCloned()
        {
            mats = (Material[])mats.Clone();
            for (int i = 0; i < mats.Length; i++)
                if ((object)mats[i] != null) mats[i] = (Material)mats[i].CloneRaw();
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }
}
