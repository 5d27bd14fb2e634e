/*
 * Neutral body-part type for a helm; GetBodyPartName returns "Helm".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HelmAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "Helm";
        }
    }
}
