/*
 * Facial hair slot keyed "FacialHair", with a path chosen by gender.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class FacialHairAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "FacialHair";
        }
    }
}
