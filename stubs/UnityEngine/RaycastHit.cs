/*
 * Stand-in for the Unity engine's RaycastHit: where a ray hit (NGUI's UICamera.lastHit).
 */
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
    }
}
