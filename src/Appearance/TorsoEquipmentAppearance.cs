/*
 * An empty serializable AppearanceData subtype for torso armour, adding no members.
 */
using System;

namespace Velsatra.Appearance
{
    [Serializable]
    public class TorsoEquipmentAppearance : AppearanceData
    {
    }
}
