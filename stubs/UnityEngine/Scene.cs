/*
 * Stand-in for the Unity engine's scene components: Animation (clips known by name, time advanced
 * each frame), ParticleSystem (plays for its duration), colliders, Material, Shader and the
 * Renderer family, plus the Component/GameObject shortcuts (renderer, collider, animation,
 * particleSystem). Data holders only: no rendering, physics or particles.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
    }

    // Clips are found by name; a name never added is a clip of length 0 (plays until Stop).
    public class Animation : Behaviour
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }

        /// <summary>
        /// A name that was never added creates and keeps a new empty state here, whereas Unity's
        /// indexer returns null for an unknown name.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s = states.FirstOrDefault(x => x.name == name);
                if (s == null) { s = new AnimationState { name = name, wrapMode = wrapMode }; states.Add(s); }
                return s;
            }
        }
        public AnimationClip GetClip(string name) { return states.FirstOrDefault(x => x.name == name)?.clip; }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState s = this[newName];
            s.clip = clip;
            s.wrapMode = clip.wrapMode;
        }

        public bool isPlaying { get { return states.Any(s => s.enabled); } }
        public bool IsPlaying(string name) { return states.Any(s => s.name == name && s.enabled); }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        /// <summary>
        /// This always returns true, even for a name with no clip, whereas Unity returns false when
        /// there is nothing it can play.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = this[animation];
            foreach (AnimationState o in states)
                if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0f; }
            s.enabled = true;
            s.weight = 1f;
            return true;
        }
        public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { AnimationState s = states.FirstOrDefault(x => x.name == name); if (s != null) { s.enabled = false; s.time = 0f; } }

        void Update()
        {
            foreach (AnimationState s in states)
            {
                if (!s.enabled) continue;
                s.time += Time.deltaTime * s.speed;
                WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
                if (s.length > 0f && s.time >= s.length && (mode == WrapMode.Once || mode == WrapMode.Default))
                {
                    s.enabled = false;
                    s.time = 0f;
                }
            }
        }
    }

    // Plays for duration seconds (until Stop when it loops).
    public class ParticleSystem : Component
    {
        float startedAt = -1f;
        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool isPlaying { get { return startedAt >= 0f && (loop || Time.time - startedAt < duration); } }
        /// <summary>
        /// isStopped turns true only through Stop here, so a non-looping system still reads as not
        /// stopped after its duration runs out; in Unity such a system counts as stopped once it
        /// has finished and its particles are gone.
        /// </summary>
        public bool isStopped { get { return startedAt < 0f; } }

        IEnumerable<ParticleSystem> Tree(bool withChildren)
        {
            return withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Tree(withChildren)) { p.startedAt = Time.time; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in Tree(withChildren)) { p.startedAt = -1f; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }
    public class MeshCollider : Collider
    {
        public bool convex { get; set; }
    }
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>
        /// Move only adds the motion to the position here: no collision and no return value, unlike
        /// Unity, where the controller slides along colliders and returns CollisionFlags.
        /// </summary>
        public void Move(Vector3 motion) { transform.position += motion; }
    }

    public class Shader : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            foreach (var p in source.props) props[p.Key] = p.Value;
        }

        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        T Get<T>(string key, T fallback) { return props.TryGetValue(key, out object v) ? (T)v : fallback; }
        public void SetColor(string propertyName, Color color) { props[propertyName] = color; }
        public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
        public void SetTexture(string propertyName, Texture texture) { props[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
        public void SetTextureOffset(string propertyName, Vector2 offset) { props[propertyName + "_ST.offset"] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_ST.offset", Vector2.zero); }
        public void SetTextureScale(string propertyName, Vector2 scale) { props[propertyName + "_ST.scale"] = scale; }
        public Vector2 GetTextureScale(string propertyName) { return Get(propertyName + "_ST.scale", new Vector2(1f, 1f)); }
    }

    // material/materials give this renderer's own copies, shared* the shared materials.
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool instanced;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { if (shared.Length == 0) shared = new Material[1]; else shared = (Material[])shared.Clone(); shared[0] = value; instanced = false; }
        }
        public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = (Material[])(value ?? new Material[0]).Clone(); instanced = false; } }
        public Material material
        {
            get { Instance(); return shared.Length > 0 ? shared[0] : null; }
            set { sharedMaterial = value; instanced = true; }
        }
        public Material[] materials
        {
            get { Instance(); return (Material[])shared.Clone(); }
            set { sharedMaterials = value; instanced = true; }
        }

        void Instance()
        {
            if (instanced) return;
            shared = shared.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
            instanced = true;
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }

    public partial class Component
    {
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
    }

    public partial class GameObject
    {
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
    }
}
