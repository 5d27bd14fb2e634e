/*
 * Neutral body-part type for a hat; GetBodyPartName returns "Hat".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HatAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "Hat";
        }
    }
}
