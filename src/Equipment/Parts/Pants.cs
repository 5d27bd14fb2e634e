using Velsatra.Appearance;
using UnityEngine;


namespace Velsatra.Equipment.Parts
{
    /// <summary>
    /// A pants asset, created from the editor menu, whose Data is merged into the appearance.
    /// </summary>
    [CreateAssetMenu(menuName = "Velsatra/Equipment/Equipment/Pants")]
    public class Pants : Equipment<PantsEquipmentAppearance>
    {
    }

}
