using Velsatra.Appearance;
using UnityEngine;
namespace Velsatra.Equipment.Parts
{
    /// <summary>
    /// A boots asset, created from the editor menu, whose Data is merged into the appearance.
    /// </summary>
    [CreateAssetMenu(menuName = "Velsatra/Equipment/Equipment/Boots")]
    public class Boots : Equipment<BootsEquipmentAppearance>
    {
    }
}
