// Stand-in for the engine's UI package (UnityEngine.UI): the Button and the Scrollbar that the
// game's scripts use, written for this project.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();

        /// <summary>
        /// Pressable while its object is active in the hierarchy, the Button is enabled and no
        /// CanvasGroup on it or above it has interactable false.
        /// </summary>
        public bool pressable
        {
            get
            {
                if (!enabled || !gameObject.activeInHierarchy) return false;
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<CanvasGroup>() is CanvasGroup grupo && !grupo.interactable)
                        return false;
                return true;
            }
        }

        /// <summary>A click: the listeners run only when the button is pressable.</summary>
        public bool Press()
        {
            if (!pressable) return false;
            onClick.Invoke();
            return true;
        }
    }

    public class Scrollbar : Behaviour
    {
        float valor;
        public float value { get => valor; set => valor = Math.Clamp(value, 0f, 1f); }
    }
}
