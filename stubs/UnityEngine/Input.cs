// Stand-in for the Unity engine (not rebuilt here): the keys and the click of the coming frame, set by EngineHost.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Space, Escape, F, M, R, Z }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static bool clicked, clickUsed;
        internal static float clickX, clickY;

        /// <summary>A key pressed by the host is down, and held, for one frame.</summary>
        public static bool GetKey(KeyCode key) { return pressed.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }

        /// <summary>As in Unity, a mouse button counts as a key.</summary>
        public static bool anyKey { get { return pressed.Count > 0 || clicked; } }

        /// <summary>Button 0, the left one, is down in the frame of the host's click.</summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && clicked; }
    }
}
