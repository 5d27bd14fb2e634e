using Velsatra.Appearance;
using UnityEngine;

namespace Velsatra.Equipment.Parts
{
    /// <summary>
    /// A gloves asset, created from the editor menu, whose Data is merged last and so wins on
    /// overlap.
    /// </summary>
    [CreateAssetMenu(menuName = "Velsatra/Equipment/Equipment/Gloves")]
    public class Gloves : Equipment<GlovesEquipmentAppearance>
    {

    }
}
