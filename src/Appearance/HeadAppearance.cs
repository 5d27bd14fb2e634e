/*
 * A serializable bundle of the four head parts (face, eyebrows, facial hair and hair), kept apart
 * from equipment data. AppearanceController reads each part on every update and nulls any that
 * worn headgear hides. EquipmentUI copies the bundle from the source character to its preview.
 */
using Velsatra.Appearance.BodyParts;
using System;
using UnityEngine;

namespace Velsatra.Appearance
{
    [Serializable]
    public class HeadAppearance
    {
        [SerializeField]
        private FaceAppearance face;
        [SerializeField]
        private EyebrowsAppearance eyebrows;
        [SerializeField]
        private FacialHairAppearance facialHair;
        [SerializeField]
        private HairAppearance hair;

        public FaceAppearance Face { get => face; set => face = value; }
        public EyebrowsAppearance Eyebrows { get => eyebrows; set => eyebrows = value; }
        public FacialHairAppearance FacialHair { get => facialHair; set => facialHair = value; }
        public HairAppearance Hair
        {
            get { return hair; }
            set { hair = value; }
        }
    }
}
