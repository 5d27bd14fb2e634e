/*
 * Neutral body-part type for a mask; GetBodyPartName returns "Mask".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class MaskAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "Mask";
        }
    }
}
