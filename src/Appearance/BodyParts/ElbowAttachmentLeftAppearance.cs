/*
 * Gender-neutral slot keyed "ElbowAttachmentLeft"; it always shows the male path.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class ElbowAttachmentLeftAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "ElbowAttachmentLeft";
        }
    }
}
