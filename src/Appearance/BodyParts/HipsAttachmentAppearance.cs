/*
 * Neutral body-part type for a hip attachment; GetBodyPartName returns "HipsAttachment".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HipsAttachmentAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "HipsAttachment";
        }
    }
}
