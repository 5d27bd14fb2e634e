/*
 * Body-part type for the left leg; its static GetBodyPartName returns "LegLeft".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class LegLeftAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "LegLeft";
        }
    }
}
