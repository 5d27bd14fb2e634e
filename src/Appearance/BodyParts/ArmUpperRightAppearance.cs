using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    /// <summary>
    /// Upper right arm slot keyed "ArmUpperRight", with a path chosen by gender.
    /// </summary>
    public class ArmUpperRightAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "ArmUpperRight";
        }
    }
}
