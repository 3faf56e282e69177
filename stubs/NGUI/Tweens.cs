// Small working replacement for NGUI's tweens (not NGUI's code): PlayForward/PlayReverse enable
// the tween; after `delay` it moves its value linearly over `duration` in Update and, on the
// frame it reaches the end, disables itself and calls the SetOnFinished callback.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;

    internal float factor;
    internal int direction = 1;
    bool running;
    float startAt;
    EventDelegate.Callback onFinished;

    public void PlayForward()
    {
        Play(1);
    }

    public void PlayReverse()
    {
        Play(-1);
    }

    void Play(int dir)
    {
        direction = dir;
        if (!enabled) running = false;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        factor = direction > 0 ? 0f : 1f;
        running = false;
        Apply(factor);
    }

    public void SetOnFinished(EventDelegate.Callback del)
    {
        onFinished = del;
    }

    // A tween the scene held waits, disabled, until code plays it.
    internal override void OnAdded(bool auto)
    {
        if (auto) on = false;
        Capture();
    }

    internal abstract void Capture();

    internal abstract void Apply(float f);

    /// <summary>
    /// Only NGUI's play-once style exists here: NGUI's tweens also offer loop and ping-pong styles
    /// and an animation curve, while this one always runs linearly once.
    /// </summary>
    void Update()
    {
        if (!running)
        {
            running = true;
            startAt = Engine.TimeNow + delay;
        }
        if (Engine.TimeNow + 1e-5f < startAt) return;
        factor += duration > 0f ? direction * Engine.Step / duration : direction;
        bool end = direction > 0 ? factor >= 1f : factor <= 0f;
        if (end) factor = direction > 0 ? 1f : 0f;
        Apply(factor);
        if (!end) return;
        running = false;
        enabled = false;
        if (onFinished != null) onFinished();
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    internal override void Capture()
    {
        from = to = transform.localPosition;
    }

    internal override void Apply(float f)
    {
        transform.localPosition = Vector3.LerpRaw(from, to, f);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from;
    public Vector3 to;

    internal override void Capture()
    {
        from = to = transform.localScale;
    }

    internal override void Apply(float f)
    {
        transform.localScale = Vector3.LerpRaw(from, to, f);
    }
}

public class TweenAlpha : UITweener
{
    internal float from = 1f;
    internal float to = 1f;
    internal float value = 1f;

    internal override void Capture()
    {
    }

    internal override void Apply(float f)
    {
        value = from + (to - from) * f;
        UIWidget widget;
        if (gameObject.TryGetComponent(out widget))
        {
            Color c = widget.color;
            c.a = value;
            widget.color = c;
        }
    }
}
