/*
 * Body-part type for the left hand; its static GetBodyPartName returns "HandLeft".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HandLeftAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "HandLeft";
        }
    }
}
