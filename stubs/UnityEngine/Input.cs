// Plain stand-in of the Unity engine: the keys that the host pressed for this frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>
        /// Holds the key down for the next frame; the frame releases it.
        /// </summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }
    }

    /// <summary>
    /// Unity's numbers: a printable key's number is its ASCII character.
    /// </summary>
    public enum KeyCode
    {
        Quote = 39, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Equals = 61, At = 64, LeftBracket = 91, Backslash = 92, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        RightShift = 303, LeftShift = 304
    }
}
