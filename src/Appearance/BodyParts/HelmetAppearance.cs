/*
 * Neutral body-part type for a helmet; GetBodyPartName returns "Helmet".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HelmetAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "Helmet";
        }
    }
}
