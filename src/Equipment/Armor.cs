/*
 * An armor asset, created from the editor menu, whose Data EquipmentController merges into the
 * character's appearance.
 */
using Velsatra.Appearance;
using UnityEngine;

namespace Velsatra.Equipment
{
    [CreateAssetMenu(menuName = "Velsatra/Equipment/Equipment/Armor")]
    public class Armor : Equipment<TorsoEquipmentAppearance>
    {
    }
}
