/*
 * Body-part type for the right hand; its static GetBodyPartName returns "HandRight".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HandRightAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "HandRight";
        }
    }
}
