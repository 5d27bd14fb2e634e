/*
 * Neutral body-part type for the left knee attachment; GetBodyPartName returns
 * "KneeAttachmentLeft".
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class KneeAttachmentLeftAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "KneeAttachmentLeft";
        }
    }
}
