/*
 * Neutral body-part type for the right knee attachment; its static GetBodyPartName returns
 * "KneeAttachmentRight".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class KneeAttachmentRightAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "KneeAttachmentRight";
        }
    }
}
