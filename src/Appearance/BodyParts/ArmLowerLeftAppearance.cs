using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    /// <summary>
    /// Lower left arm slot keyed "ArmLowerLeft", with a path chosen by gender.
    /// </summary>
    public class ArmLowerLeftAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "ArmLowerLeft";
        }
    }
}
