/*
 * At start, scales the UIPanel's clip width by the screen aspect ratio relative to 960×640, the
 * same factor MJUIGrid applies to its cell width.
 */
using UnityEngine;

public class MJUIAutoPanel : MonoBehaviour
{
    UIPanel mPanel;
    UIPanel Panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }
    // Use this for initialization
    void Start () {
        Vector4 clip = Panel.clipRange;
        clip.z = clip.z * (Screen.width / 960f) / (Screen.height / 640f);
        Panel.clipRange = clip;
    }
}
