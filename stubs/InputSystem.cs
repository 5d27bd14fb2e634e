// Stand-in for the Unity engine's Input System (namespace UnityEngine.InputSystem): only the members that
// Velsatra's scripts, the example and the tests call. Keyboard.Press stands in for the keyboard device.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        private static readonly List<InputAction> enabledActions = new List<InputAction>();

        private readonly string binding;

        /// <summary>
        /// The name is dropped here, whereas Unity's InputAction keeps it as its name.
        /// </summary>
        public InputAction(string name = null, string binding = null)
        {
            this.binding = binding;
        }

        public event Action<CallbackContext> performed;

        public void Enable()
        {
            if (!enabledActions.Contains(this))
            {
                enabledActions.Add(this);
            }
        }

        internal static void Perform(string controlPath)
        {
            foreach (InputAction action in enabledActions.Where(action => action.binding == controlPath).ToList())
            {
                action.performed?.Invoke(new CallbackContext());
            }
        }

        public struct CallbackContext
        {
        }
    }

    public static class Keyboard
    {
        // Presses a control such as "<Keyboard>/i": each enabled action bound to it is performed.
        public static void Press(string controlPath)
        {
            InputAction.Perform(controlPath);
        }
    }
}
