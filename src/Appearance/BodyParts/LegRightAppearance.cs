/*
 * Body-part type for the right leg; its static GetBodyPartName returns "LegRight".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class LegRightAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "LegRight";
        }
    }
}
