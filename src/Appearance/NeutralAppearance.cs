using UnityEngine;

namespace Velsatra.Appearance
{
    // Base appearance for parts that do not change with gender like clothes
    public class NeutralAppearance : AppearanceBodyPart
    {
        /// <summary>
        /// FemalePath is ignored, so both genders get MalePath.
        /// </summary>
        public override string GetPath(Gender gender)
        {
            return MalePath;
        }
        /// <summary>
        /// Hides the base key with its own key, "Neutral".
        /// </summary>
        public static new string GetBodyPartName()
        {
            return "Neutral";
        }
    }
}
