using Velsatra.Appearance;
using UnityEngine;
namespace Velsatra.Equipment.Parts
{
    /// <summary>
    /// A helmet asset, created from the editor menu, whose Data is merged into the appearance.
    /// </summary>
    [CreateAssetMenu(menuName = "Velsatra/Equipment/Equipment/Helmet")]
    public class Helmet : Equipment<HelmetEquipmentAppearance>
    {
    }
}
