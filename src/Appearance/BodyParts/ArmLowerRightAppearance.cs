using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    /// <summary>
    /// Lower right arm slot keyed "ArmLowerRight", with a path chosen by gender.
    /// </summary>
    public class ArmLowerRightAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "ArmLowerRight";
        }
    }
}
