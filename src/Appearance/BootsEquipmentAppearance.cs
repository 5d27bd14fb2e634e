/*
 * An empty serializable AppearanceData subtype for boots, adding no members.
 */
using System;

namespace Velsatra.Appearance
{
    [Serializable]
    public class BootsEquipmentAppearance : AppearanceData
    {
    }
}
