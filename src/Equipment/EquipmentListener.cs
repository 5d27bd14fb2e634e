/*
 * Declares one callback per equipment slot (armour, helmet, gloves, pants and boots), each taking
 * that slot's item type.
 */
using Velsatra.Equipment.Parts;

namespace Velsatra.Equipment
{
    public interface EquipmentListener
    {
        void OnArmorChanged(Armor? armor);
        void OnHelmetChanged(Helmet helmet);
        void OnGlovesChanged(Gloves? gloves);
        void OnPantsChanged(Pants? pants);
        void OnBootsChanged(Boots? boots);
    }
}
