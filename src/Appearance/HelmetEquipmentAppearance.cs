/*
 * An empty serializable AppearanceData subtype for helmets, adding no members.
 */
using System;

namespace Velsatra.Appearance
{
    [Serializable]
    public class HelmetEquipmentAppearance : AppearanceData
    {
    }
}
