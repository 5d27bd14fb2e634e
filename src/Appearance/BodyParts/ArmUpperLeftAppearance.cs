using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    /// <summary>
    /// Upper left arm slot keyed "ArmUpperLeft", with a path chosen by gender.
    /// </summary>
    public class ArmUpperLeftAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "ArmUpperLeft";
        }
    }
}
