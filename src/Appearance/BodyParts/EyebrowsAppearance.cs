/*
 * Eyebrows slot keyed "Eyebrows", with a male or female path by gender.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class EyebrowsAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "Eyebrows";
        }
    }
}
