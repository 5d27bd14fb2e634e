/*
 * Gender-neutral slot keyed "Ears"; it always shows the male path.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class EarsAppearance : NeutralAppearance
    {
        public static new string GetBodyPartName()
        {
            return "Ears";
        }
    }
}
