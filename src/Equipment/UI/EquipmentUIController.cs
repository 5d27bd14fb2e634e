/*
 * In Start, hands the serialized player and preview to the first EquipmentUI in its UIDocument's
 * tree, so both fields must be set before Start runs.
 */
using Velsatra.Appearance;
using UnityEngine;
using UnityEngine.UIElements;

namespace Velsatra.Equipment.UI
{
    [RequireComponent(typeof(UIDocument))]
    public class EquipmentUIController : MonoBehaviour
    {
        [SerializeField]
        private GameObject player;
        [SerializeField]
        private AppearanceController preview;

        private void Start()
        {
            GetComponent<UIDocument>().rootVisualElement.Q<EquipmentUI>().Init(player, preview);
        }
    }
}
