/*
 * Neutral body-part type for the right shoulder attachment; its static GetBodyPartName returns
 * "ShoulderAttachmentRight".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class ShoulderAttachmentRightAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "ShoulderAttachmentRight";
        }
    }
}
