// Small working replacement for NGUI (not NGUI's code): the widgets, progress bar, event
// listener and NGUITools.AddChild the game calls, holding plain values for the host to show.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color { get; set; } = Color.white;

    public int width { get; private set; }

    public int height { get; private set; }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}

public class UIBasicSprite : UIWidget
{
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
}

public class UIProgressBar : MonoBehaviour
{
    float amount;

    public float value
    {
        get { return amount; }
        set { amount = System.Math.Clamp(value, 0f, 1f); }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener;
        if (!go.TryGetComponent(out listener)) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class EventDelegate
{
    public delegate void Callback();
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        Transform t = go.transform;
        // NGUI's AddChild also gives the new object its parent's layer; this one leaves the layer
        // unchanged.
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one;
        return go;
    }
}
