/*
 * Stand-in for the Unity engine's Animator: holds the state it was asked to play. No animation.
 */
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        public string playingState { get; private set; }
        public void Play(string stateName, int layer, float normalizedTime) { playingState = stateName; }
    }
}
