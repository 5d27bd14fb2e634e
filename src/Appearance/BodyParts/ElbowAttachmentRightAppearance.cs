/*
 * Gender-neutral slot keyed "ElbowAttachmentRight"; it always shows the male path.
 */
namespace Velsatra.Appearance.BodyParts
{
    public class ElbowAttachmentRightAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "ElbowAttachmentRight";
        }
    }
}
