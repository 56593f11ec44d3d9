// Stand-in for the Unity engine (not rebuilt here): time, randomness, screen and plain components.
// Nothing is rendered, simulated or played: components keep what the scripts set.
using System;

namespace UnityEngine
{
    public static class Random
    {
        internal static System.Random source = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) { return source.Next(min, max); }

        /// <summary>Both ends are included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * source.Next(0x1000001) / 0x1000000; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)EngineHost.now; } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        internal bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1024x768 in this stub; in Unity width and height report the actual window or
        /// display size.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
        public static bool showCursor = true;
        public static bool lockCursor;
    }

    public enum PlayMode { StopAll = 4 }

    /// <summary>Keeps the clip last played or cross-faded, until it is stopped; nothing is blended.</summary>
    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string animation, PlayMode mode = PlayMode.StopAll) { playing = animation; return true; }

        public void CrossFade(string animation, float fadeLength, PlayMode mode) { playing = animation; }

        public void Stop(string name) { if (playing == name) playing = null; }

        public bool IsPlaying(string name) { return playing == name; }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool useGravity = true;
    }

    public class AudioSource : Behaviour { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AnimationClip : Object { }

    public class Texture : Object { }

    public class Material : Object { }

    public class Collision { }

    public class HideInInspector : Attribute { }

    public class WaitForSeconds
    {
        /// <summary>
        /// The delay is ignored here; in Unity, yielding a WaitForSeconds from a coroutine suspends
        /// it for that many seconds of scaled time.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }
}
