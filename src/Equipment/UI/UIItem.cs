/*
 * An element that UXML can create and that shows an item's name in its first Label.
 * InitWithExistingElements must run before UpdateItem, which writes the name, or empty text for
 * null.
 */
using UnityEngine;
using UnityEngine.UIElements;

namespace Velsatra.Equipment.UI
{
    public class UIItem : VisualElement
    {
        private Label label;

        public new class UxmlFactory : UxmlFactory<UIItem> { }

        public void InitWithExistingElements()
        {
            label = this.Q<Label>();
        }

        public void UpdateItem(ScriptableObject? item)
        {
            label.text = item != null ? item.name : "";
        }
    }
}
