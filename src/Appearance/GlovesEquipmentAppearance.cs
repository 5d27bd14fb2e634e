/*
 * An empty serializable AppearanceData subtype for gloves, adding no members.
 */
using System;

namespace Velsatra.Appearance
{
    [Serializable]
    public class GlovesEquipmentAppearance : AppearanceData
    {
    }
}
