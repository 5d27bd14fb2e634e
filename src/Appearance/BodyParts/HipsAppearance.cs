/*
 * Body-part type for the hips; GetBodyPartName returns "Hips".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HipsAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "Hips";
        }
    }
}
