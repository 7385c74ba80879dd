// Plain stand-in for Unity UI's Button: a click over its collider while enabled invokes onClick.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) { listeners.Add(call); }
            public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        void OnMouseUpAsButton()
        {
            if (enabled) onClick.Invoke();
        }
    }
}
