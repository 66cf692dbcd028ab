/*
 * Stand-in for the Unity engine's Camera: its viewport rect on the screen and the projection
 * between world points and screen pixels (orthographic or perspective). Nothing is drawn.
 */
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); } }

        public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
        public float aspect { get { Rect p = pixelRect; return p.height == 0 ? 1f : p.width / p.height; } }

        // Half the view's height at the given distance in front of the camera.
        float HalfHeight(float depth) { return orthographic ? orthographicSize : depth * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

        /// <summary>Screen pixels (origin bottom left) of a world point; z is its distance in front.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(l.z), w = h * aspect;
            Rect p = pixelRect;
            return new Vector3(p.x + (l.x / w + 1f) * 0.5f * p.width, p.y + (l.y / h + 1f) * 0.5f * p.height, l.z);
        }

        /// <summary>The ray from the camera through a screen pixel.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Rect p = pixelRect;
            float vx = (position.x - p.x) / p.width * 2f - 1f, vy = (position.y - p.y) / p.height * 2f - 1f;
            float h = HalfHeight(nearClipPlane), w = h * aspect;
            Vector3 near = transform.position + transform.rotation * new Vector3(vx * w, vy * h, nearClipPlane);
            return new Ray(near, orthographic ? transform.forward : near - transform.position);
        }
    }

    public partial struct Rect
    {
        public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
        public static bool operator !=(Rect a, Rect b) { return !(a == b); }
        public override bool Equals(object o) { return o is Rect r && this == r; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ width.GetHashCode() >> 2 ^ height.GetHashCode(); }
    }
}
