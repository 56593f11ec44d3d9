// Stand-in for the Unity engine (not rebuilt here). Unity has no API that runs frames, so this one
// class of the stand-in's own is for the program that hosts the scripts (the example, the tests):
// it keeps the scene, runs frames and their messages, invokes, input and scene loads.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class Pending
        {
            public MonoBehaviour script;
            public string method;
            public double due;
            public float repeatRate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static double now;
        internal static int? pendingLevel;
        static UI.Button clickedButton;
        static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        /// <summary>The lines that the last frame's GUI calls drew: button, label or texture, with its rect.</summary>
        public static readonly List<string> screen = new List<string>();

        /// <summary>A clean start: no objects, invokes, time, input, scenes or pending load; scene 0 is loaded.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            screen.Clear();
            sceneNames.Clear();
            builders.Clear();
            now = 0;
            pendingLevel = null;
            clickedButton = null;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            Input.pressed.Clear();
            Input.clicked = false;
        }

        /// <summary>Registers the builder that Application.LoadLevel runs for the scene of this build index and name.</summary>
        public static void AddScene(int index, string name, Action build)
        {
            sceneNames[index] = name;
            builders[index] = build;
        }

        internal static int IndexOf(string name)
        {
            foreach (KeyValuePair<int, string> scene in sceneNames)
                if (scene.Value == name) return scene.Key;
            return -1;
        }

        public static void Press(KeyCode key) { Input.pressed.Add(key); }

        /// <summary>Clicks at screen pixel (x, y), y from the top, in the next frame.</summary>
        public static void Click(float x, float y)
        {
            Input.clicked = true;
            Input.clickX = x;
            Input.clickY = y;
        }

        /// <summary>Clicks a uGUI button in the next frame: its listeners run after that frame's Update,
        /// while it is enabled on an active object.</summary>
        public static void Click(UI.Button button) { clickedButton = button; }

        /// <summary>Runs frames of dt seconds for the given time.</summary>
        public static void Run(float seconds, float dt = 1 / 30f)
        {
            for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Frame(dt);
        }

        /// <summary>One frame: Start, Update, a clicked button, due invokes, LateUpdate, OnGUI, then a pending level load.</summary>
        public static void Frame(float dt)
        {
            Time.deltaTime = dt;
            now += dt;
            Send(Live(false), "Start");
            Send(Live(true), "Update");
            UI.Button button = clickedButton;
            clickedButton = null;
            if (button && button.enabled && button.gameObject.activeSelf)
                foreach (Action listener in button.onClick.listeners) listener();
            RunInvokes();
            Send(Live(true), "LateUpdate");
            screen.Clear();
            Send(Live(true), "OnGUI");
            Input.pressed.Clear();
            Input.clicked = Input.clickUsed = false;
            if (pendingLevel != null) LoadPending();
        }

        static void LoadPending()
        {
            int index = pendingLevel.Value;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
            invokes.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = sceneNames.TryGetValue(index, out string name) ? name : "";
            if (builders.TryGetValue(index, out Action build)) build();
        }

        /// <summary>The enabled scripts on active objects whose Start has run, or has not.</summary>
        static List<MonoBehaviour> Live(bool started)
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour script && Running(script) && script.started == started) live.Add(script);
            return live;
        }

        static bool Running(MonoBehaviour script)
        {
            return script.enabled && !script.destroyed && script.gameObject.activeSelf;
        }

        /// <summary>Sends a message to each script that an earlier one in this pass has not disabled or destroyed.</summary>
        static void Send(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour script in scripts)
                if (Running(script))
                {
                    script.started = true;
                    Call(script, message);
                }
        }

        internal static void Awake(Component c)
        {
            if (c.awoken || !(c is MonoBehaviour script)) return;
            c.awoken = true;
            Call(script, "Awake");
        }

        internal static void Schedule(MonoBehaviour script, string method, float delay, float repeatRate)
        {
            invokes.Add(new Pending { script = script, method = method, due = now + delay, repeatRate = repeatRate });
        }

        static void RunInvokes()
        {
            while (true)
            {
                Pending next = null;
                foreach (Pending p in invokes)
                    if (p.due <= now + 1e-6 && (next == null || p.due < next.due)) next = p;
                if (next == null) return;
                if (next.repeatRate > 0) next.due += next.repeatRate;
                else invokes.Remove(next);
                if (next.script.destroyed) invokes.Remove(next);
                else Call(next.script, next.method);
            }
        }

        /// <summary>Calls a message by name, private ones and those of base types included; an
        /// exception is printed to stderr and the frame goes on, as in Unity's console.</summary>
        static void Call(MonoBehaviour script, string message)
        {
            for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try { m.Invoke(script, null); }
                catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
                return;
            }
        }
    }
}
