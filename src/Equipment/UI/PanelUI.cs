/*
 * A VisualElement whose Toggle flips style.display: None becomes Flex, and any other value becomes
 * None.
 */
using UnityEngine.UIElements;

namespace Velsatra.Equipment.UI
{
    public class PanelUI : VisualElement
    {
        public void Init()
        {
        }

        public void Toggle()
        {
            style.display = style.display == DisplayStyle.None ? DisplayStyle.Flex : DisplayStyle.None;
        }
    }
}
