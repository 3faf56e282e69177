using UnityEngine;

/// <summary>
/// Attaching this script to any object will make the camera calculate its required properties such as
/// orthographic size and rect based on the source camera and target points. The idea is to be able to
/// choose what exactly the camera sees from the editor alone, and nothing else.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour {
    /// <summary>
    /// Source camera used to calculate points in worldspace. If none is specified Camera.main is used by default.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// Top-left point in worldspace that will be captured by the camera.
    /// </summary>

    public Transform topLeft;

    /// <summary>
    /// Bottom-right point in worldspace that will be captured by the camera.
    /// </summary>

    public Transform bottomRight;

    /// <summary>
    /// Size that will be used by the camera for the full size (1 by default).
    /// Resulting size is proportional to the distance between the points.
    /// </summary>

    public float fullSize = 1f;

    Camera mCam;

    void Start () {
        mCam = GetComponent<Camera>();
        // Falls back to Camera.main only when no source camera was set in the editor.
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate()
    {
        // If either point is unassigned the camera keeps whatever rect, size and enabled state it
        // already had.
        if (topLeft != null && bottomRight != null)
        {
            // Objects that are disabled result in the viewport being disabled
            if (topLeft.gameObject.activeInHierarchy)
            {
                // Calculate the screen-space rectangle
                Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
                // The rect's y comes from bottomRight because screen-space y grows upward.
                Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

                // Convert screen-space to normalized rect coords
                Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height,
                    (v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

                // Calculate what the fullsize should be
                float val = fullSize * rect.height;

                // Update the values only if they have changed
                if (rect != mCam.rect) mCam.rect = rect;
                if (mCam.orthographicSize != val) mCam.orthographicSize = val;

                mCam.enabled = true;
            }
            else mCam.enabled = false;
        }
    }
}
