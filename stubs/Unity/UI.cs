// A stand-in for the Unity engine's UI (UnityEngine.UI and TMPro): only the members that the scripts call, and the tap that the start hands on
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new();
        public bool interactable = true;

        public class ButtonClickedEvent
        {
            List<Action> calls = new();

            public void AddListener(Action call)
            {
                calls.Add(call);
            }

            // A tap: every listener, in the order they were added
            public void Invoke()
            {
                foreach (var call in calls)
                {
                    call();
                }
            }
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;
    }
}
