// Stand-in for the Input System package (UnityEngine.InputSystem): an action that reads the
// value the host holds it at, and its default until it is enabled. Written for this project.
using UnityEngine;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        Vector3 valor;
        public string name { get; }
        public bool enabled { get; private set; }

        public InputAction(string name) { this.name = name; }

        public void Enable() => enabled = true;

        /// <summary>What the bound keys give: the host holds the action at a value.</summary>
        public void Hold(Vector3 value) => valor = value;

        public T ReadValue<T>() where T : struct
        {
            if (!enabled) return default;
            if (typeof(T) == typeof(float)) return (T)(object)valor.x;
            if (typeof(T) == typeof(Vector2)) return (T)(object)(Vector2)valor;
            return (T)(object)valor;
        }

        public override string ToString() => $"{name} ({(enabled ? "enabled" : "disabled")})";
    }
}
