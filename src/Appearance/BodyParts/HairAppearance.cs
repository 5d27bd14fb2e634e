/*
 * Gender-neutral slot keyed "Hair"; it always shows the male path.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class HairAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "Hair";
        }
    }
}
