/*
 * Gender-neutral slot keyed "BackAttachment"; it always shows the male path.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class BackAttachmentAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "BackAttachment";
        }
    }
}
