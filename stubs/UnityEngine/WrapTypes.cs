/*
 * Stand-in for the engine types that only the Lua wraps name (the wrap registers the type and gives
 * it back through GetClassType): lights, physics, quality and render settings, render textures, the
 * legacy particle components and a few enums. They hold nothing, since no caller asks for more.
 */
namespace UnityEngine
{
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public sealed class Light : Behaviour { }
    public sealed class RenderTexture : Texture { }
    public sealed class ParticleEmitter : Component { }
    public sealed class ParticleAnimator : Component { }
    public sealed class ParticleRenderer : Renderer { }
    public class TrackedReference { }

    public static class Physics { }
    public static class QualitySettings { }
    public static class RenderSettings { }
    public sealed class SleepTimeout { }
}
