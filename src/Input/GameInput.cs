using UnityEngine.InputSystem;

namespace Velsatra.Input
{
    // In the shape of the class that the Input System generates from the game's actions asset, with only what is used.
    public class GameInput
    {
        private readonly InputAction basicEquipment = new InputAction("Equipment", binding: "<Keyboard>/i");

        public BasicActions Basic
        {
            get { return new BasicActions(this); }
        }

        public struct BasicActions
        {
            private readonly GameInput wrapper;

            public BasicActions(GameInput wrapper)
            {
                this.wrapper = wrapper;
            }

            public InputAction Equipment
            {
                get { return wrapper.basicEquipment; }
            }

            public void Enable()
            {
                Equipment.Enable();
            }
        }
    }
}
