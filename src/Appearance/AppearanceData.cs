/*
 * A serializable set of optional body-part assets, one field per slot, where null means the slot
 * is empty. The Hide methods work out from the headgear fields which head parts the controller
 * should suppress. Apply layers another set on top by copying only its non-null slots, so several
 * equipment pieces merge into one appearance, with later ones winning where they overlap.
 */
using Velsatra.Appearance.BodyParts;
using System;
using UnityEngine;

namespace Velsatra.Appearance
{
    /// <summary>
    /// Serializable with SerializeField private fields, so Unity can store it inline in a
    /// component, as with AppearanceController's defaultBody.
    /// </summary>
    [Serializable]
    public class AppearanceData
    {

        /// <summary>
        /// A helm or helmet hides hair, facial hair, eyebrows and face whenever it is set.
        /// </summary>
        [SerializeField]
        private HelmAppearance helm;
        /// <summary>
        /// A hat hides hair only when its own HideHair flag is true.
        /// </summary>
        [SerializeField]
        private HatAppearance hat;
        [SerializeField]
        private HelmetAppearance helmet;
        /// <summary>
        /// A mask hides facial hair only.
        /// </summary>
        [SerializeField]
        private MaskAppearance mask;
        /// <summary>
        /// Body slots: when these are null, AppearanceController falls back to its defaultBody
        /// piece.
        /// </summary>
        [SerializeField]
        private ArmUpperRightAppearance armUpperRight;
        [SerializeField]
        private ArmUpperLeftAppearance armUpperLeft;
        [SerializeField]
        private ArmLowerRightAppearance armLowerRight;
        [SerializeField]
        private ArmLowerLeftAppearance armLowerLeft;
        [SerializeField]
        private HandRightAppearance handRight;
        [SerializeField]
        private HandLeftAppearance handLeft;
        [SerializeField]
        private HipsAppearance hips;

        [SerializeField]
        private LegRightAppearance legRight;
        [SerializeField]
        private LegLeftAppearance legLeft;

        [SerializeField]
        private TorsoAppearance torso;

        /// <summary>
        /// Attachment slots have no fallback; null means nothing is shown there.
        /// </summary>
        [SerializeField]
        private ShoulderAttachmentLeftAppearance shoulderLeft;
        [SerializeField]
        private ShoulderAttachmentRightAppearance shoulderRight;

        [SerializeField]
        private ElbowAttachmentLeftAppearance elbowLeft;
        [SerializeField]
        private ElbowAttachmentRightAppearance elbowRight;

        [SerializeField]
        private KneeAttachmentLeftAppearance kneeLeft;
        [SerializeField]
        private KneeAttachmentRightAppearance kneeRight;

        [SerializeField]
        private HipsAttachmentAppearance hipsAttachment;

        public HelmetAppearance Helmet
        {
            get { return helmet; }
            set { helmet = value; }
        }
        public ArmUpperRightAppearance ArmUpperRight
        {
            get { return armUpperRight; }
            set { armUpperRight = value; }
        }
        public ArmUpperLeftAppearance ArmUpperLeft
        {
            get { return armUpperLeft; }
            set { armUpperLeft = value; }
        }
        public ArmLowerRightAppearance ArmLowerRight
        {
            get { return armLowerRight; }
            set { armLowerRight = value; }
        }
        public ArmLowerLeftAppearance ArmLowerLeft
        {
            get { return armLowerLeft; }
            set { armLowerLeft = value; }
        }
        public HandRightAppearance HandRight
        {
            get { return handRight; }
            set { handRight = value; }
        }
        public HandLeftAppearance HandLeft
        {
            get { return handLeft; }
            set { handLeft = value; }
        }
        public HipsAppearance Hips
        {
            get { return hips; }
            set { hips = value; }
        }

        public LegRightAppearance LegRight { get => legRight; set => legRight = value; }
        /// <summary>
        /// A second accessor for the same legRight field as LegRight; both read and write one
        /// value.
        /// </summary>
        public LegRightAppearance LegRight1
        {
            get { return legRight; }
            set { legRight = value; }
        }
        public LegLeftAppearance LegLeft
        {
            get { return legLeft; }
            set { legLeft = value; }
        }
        public TorsoAppearance Torso
        {
            get { return torso; }
            set { torso = value; }
        }

        public ShoulderAttachmentLeftAppearance ShoulderLeft { get => shoulderLeft; set => shoulderLeft = value; }

        public ShoulderAttachmentRightAppearance ShoulderRight
        {
            get { return shoulderRight; }
            set { shoulderRight = value; }
        }
        public ElbowAttachmentLeftAppearance ElbowLeft { get => elbowLeft; set => elbowLeft = value; }
        public ElbowAttachmentRightAppearance ElbowRight
        {
            get { return elbowRight; }
            set { elbowRight = value; }
        }

        public KneeAttachmentLeftAppearance KneeLeft { get => kneeLeft; set => kneeLeft = value; }
        public KneeAttachmentRightAppearance KneeRight
        {
            get { return kneeRight; }
            set { kneeRight = value; }
        }

        public HatAppearance Hat { get => hat; set => hat = value; }
        public HelmAppearance Helm { get => helm; set => helm = value; }
        public MaskAppearance Mask { get => mask; set => mask = value; }
        public HipsAttachmentAppearance HipsAttachment { get => hipsAttachment; set => hipsAttachment = value; }

        /// <summary>
        /// Example: a hat with HideHair false and no helm or helmet gives false and leaves the hair
        /// visible; the same hat with HideHair true gives true.
        /// </summary>
        public bool HideHair()
        {
            if (helm != null || helmet != null || (hat != null && hat.HideHair))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A mask, helm or helmet suppresses facial hair; a hat never does.
        /// </summary>
        public bool HideFacialHair()
        {
            if (mask != null || helm != null || helmet != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only a helm or helmet counts here; a hat or mask leaves the eyebrows visible.
        /// </summary>
        public bool HideEyeBrows()
        {
            if (helmet != null || helm != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same condition as HideEyeBrows, so headgear that covers the face always takes the
        /// eyebrows with it.
        /// </summary>
        public bool HideFace()
        {
            if (helmet != null || helm != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overlay merge: each non-null slot in data replaces this one's, and null slots keep the
        /// current value, so Apply can fill slots but never clear them. Example: this has torso A
        /// and hat B, and data has only torso C, so the result is torso C with hat B. A null data
        /// argument changes nothing.
        /// </summary>
        public void Apply(AppearanceData data)
        {
            if (data == null)
            {
                return;
            }
            
            if (data.helmet != null)
            {
                helmet = data.helmet;
            }
            if (data.Helm != null){
                Helm = data.Helm;
            }

            if (data.hat != null) {
                hat = data.hat;
            }
            if (data.mask != null)
            {
                mask = data.mask;
            }

            if (data.armUpperRight != null)
            {
                armUpperRight = data.armUpperRight;
            }
            if (data.armUpperLeft != null)
            {
                armUpperLeft = data.armUpperLeft;
            }
            if (data.armLowerRight != null)
            {
                armLowerRight = data.armLowerRight;
            }
            if (data.armLowerLeft != null)
            {
                armLowerLeft = data.armLowerLeft;
            }
            if (data.handRight != null)
            {
                handRight = data.handRight;
            }
            if (data.handLeft != null)
            {
                handLeft = data.handLeft;
            }

            if (data.hips != null)
            {
                hips = data.hips;
            }

            if (data.legRight != null)
            {
                legRight = data.legRight;
            }
            if (data.legLeft != null)
            {
                legLeft = data.legLeft;
            }

            if (data.torso != null)
            {
                torso = data.torso;
            }

            if (data.shoulderRight != null)
            {
                shoulderRight = data.shoulderRight;
            }
            if (data.shoulderLeft != null)
            {
                shoulderLeft = data.shoulderLeft;
            }
            if (data.elbowLeft != null)
            {
                elbowLeft = data.elbowLeft;
            }
            if (data.elbowRight != null)
            {
                elbowRight = data.elbowRight;
            }
            if (data.kneeLeft != null)
            {
                kneeLeft = data.kneeLeft;
            }
            if (data.kneeRight != null)
            {
                kneeRight = data.kneeRight;
            }
            if (data.hipsAttachment != null) {
                hipsAttachment = data.hipsAttachment;
            }
        }
            
    }
}
