/*
 * Stand-in for the Unity engine's RaycastHit: where a ray hit (NGUI's UICamera.lastHit).
 */
namespace UnityEngine
{
    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
    }
}
