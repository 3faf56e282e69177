// Small working replacement for iTween (not iTween's code): MoveTo moves an object's position
// linearly to a point over a time, then the tween removes itself.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from;
    Vector3 to;
    float time;
    float elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        // A new move replaces one still running on the same object.
        iTween running;
        if (target.TryGetComponent(out running)) Destroy(running);
        var tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = position;
        tween.time = time;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float f = time > 0f && elapsed < time ? elapsed / time : 1f;
        transform.position = Vector3.LerpRaw(from, to, f);
        if (f >= 1f) Destroy(this);
    }
}
