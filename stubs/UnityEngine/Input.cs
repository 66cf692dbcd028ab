/*
 * Stand-in for the Unity engine's Input: keys that a test (or the host) presses. A key pressed
 * between frames is down during the next frame only.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27, Home = 278 }

    public static partial class Input
    {
        static readonly Dictionary<KeyCode, int> pressed = new Dictionary<KeyCode, int>();

        /// <summary>Presses the key: GetKeyDown gives true for it in the next frame.</summary>
        public static void PressKey(KeyCode key) { lock (pressed) pressed[key] = Time.frameCount + 1; }

        public static bool GetKeyDown(KeyCode key)
        {
            lock (pressed)
            {
                if (!pressed.TryGetValue(key, out int frame)) return false;
                if (frame < Time.frameCount) pressed.Remove(key);
                return frame == Time.frameCount;
            }
        }
    }
}
