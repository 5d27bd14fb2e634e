/*
 * Neutral body-part type for the left shoulder attachment; its static GetBodyPartName returns
 * "ShoulderAttachmentLeft".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class ShoulderAttachmentLeftAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "ShoulderAttachmentLeft";
        }
    }
}
