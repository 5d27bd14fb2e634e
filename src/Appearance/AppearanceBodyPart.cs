/*
 * A ScriptableObject base for one wearable or body mesh. It stores a male and a female transform
 * path under the character, plus flags saying whether the piece hides hair, eyebrows or head.
 * GetPath picks one of the two paths by gender. The static GetBodyPartName gives each subclass the
 * slot key that AppearanceController reads by reflection.
 */
using Velsatra.Appearance.BodyParts;
using UnityEngine;

namespace Velsatra.Appearance
{
    public abstract class AppearanceBodyPart : ScriptableObject
    {
        [SerializeField]
        bool hideHair = false;
        [SerializeField]
        bool hideEyebrows = false;
        [SerializeField]
        bool hideHead = false;

        [SerializeField]
        string malePath;
        [SerializeField]
        string femalePath;

        public string MalePath { get { return malePath; } set { malePath = value; } }

        public string FemalePath { get { return femalePath; } set { femalePath = value; } }

        public bool HideHair
        {
            get { return hideHair; }
            private set { hideHair = value; }
        }

        public bool HideHead
        {
            get { return hideHead; }
            private set { hideHead = value; }
        }

        public bool HideEyebrows
        {
            get { return hideEyebrows; }
            private set { hideEyebrows = value; }
        }

        /// <summary>
        /// Any gender other than male falls through to the female path; NeutralAppearance overrides
        /// this to ignore gender.
        /// </summary>
        public virtual string GetPath(Gender gender)
        {
            if (gender == Gender.male)
            {
                return MalePath;
            }
            return FemalePath;
        }

        /// <summary>
        /// Being static, this can't be overridden, so each subclass hides it with new and the
        /// caller must ask the concrete type.
        /// </summary>
        public static string GetBodyPartName()
        {
            return "abstract";
        }
    }

}
