/*
 * An empty serializable AppearanceData subtype for pants, adding no members.
 */
using System;

namespace Velsatra.Appearance
{
    [Serializable]
    public class PantsEquipmentAppearance : AppearanceData
    {
    }
}
