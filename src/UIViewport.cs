/*
 * Each frame after other updates, projects two marker transforms through a source camera to screen
 * pixels, turns them into a normalized viewport rectangle for the attached camera, and sets that
 * camera's orthographic size in proportion to the rectangle's height.
 */
using UnityEngine;

/// <summary>
/// Attach to a camera, and it will mimic the viewport of the target camera.
/// this only works with 2D basic perspective cameras.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start ()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 a = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 b = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen y grows upward, so the bottom-right marker gives the bottom edge: on a
            // 1000x1000 screen, a=(100,500) and b=(300,200) give x 0.1, y 0.2, width 0.2, height
            // 0.3.
            Rect rect = new Rect(a.x / Screen.width, b.y / Screen.height,
                (b.x - a.x) / Screen.width, (a.y - b.y) / Screen.height);

            // With fullSize 1 and rect height 0.3, the orthographic size becomes 0.3.
            float scale = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != scale) mCam.orthographicSize = scale;
        }
    }
}
