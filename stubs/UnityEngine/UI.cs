// Stand-in for the Unity engine's uGUI (not rebuilt here): an image's fill and a button's listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class Button : Behaviour
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            internal readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) { listeners.Add(call); }
        }
    }
}
