/*
 * Body-part type for the torso; GetBodyPartName returns "Torso". Being static and hidden with new,
 * the version called depends on the type named at the call.
 */
using UnityEngine;

namespace Velsatra.Appearance.BodyParts
{
    public class TorsoAppearance : AppearanceBodyPart
    {
        public static new string GetBodyPartName()
        {
            return "Torso";
        }
    }
}
