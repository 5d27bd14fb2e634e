/*
 * Face slot keyed "Face", with a male or female path by gender.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class FaceAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "Face";
        }
    }
}
