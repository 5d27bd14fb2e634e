/*
 * Shows one character's look by switching child SkinnedMeshRenderer objects on and off. Awake
 * turns every child renderer off, then enables the meshes named by the current AppearanceData and
 * HeadAppearance. For each slot, UpdatePart turns the chosen asset (or a default body piece) into
 * a transform path by gender. It remembers the path last enabled under the slot's name, so a later
 * update only disables the old object and enables the new one. SetAppearanceData redraws at once,
 * while SetHeadAppearanceData only stores the head until the next UpdateAppearance.
 */
using Velsatra.Appearance.BodyParts;
using System.Collections.Generic;
using UnityEngine;

namespace Velsatra.Appearance
{
    public class AppearanceController : MonoBehaviour
    {
        /// <summary>
        /// Fallback pieces for torso, arms, hands, hips and legs, used when the current appearance
        /// leaves those slots null so the bare body still shows.
        /// </summary>
        [SerializeField]
        private AppearanceData defaultBody;
        [SerializeField]
        private Gender gender;

        [SerializeField]
        private HeadAppearance headAppearance;

        [SerializeField]
        private AppearanceData appearance;

        /// <summary>
        /// Maps a slot name from GetBodyPartName to the path currently enabled for it; a missing
        /// key or empty string means nothing is shown.
        /// </summary>
        private Dictionary<string, string> activeTransformsPaths;

        /// <summary>
        /// Filled once in Awake, so renderers added as children later are not hidden by ResetAll.
        /// </summary>
        private SkinnedMeshRenderer[] allParts;

        public AppearanceData Appearance
        {
            get { return appearance; }
            set { appearance = value; }
        }
        public HeadAppearance HeadAppearance
        {
            get { return headAppearance; }
            set { headAppearance = value; }
        }

        private void Awake()
        {
            activeTransformsPaths = new Dictionary<string, string>();
            // Must run before ResetAll, which walks this array.
            allParts = GetComponentsInChildren<SkinnedMeshRenderer>();
            ResetAll();
            UpdateAppearance();
        }

        /// <summary>
        /// Hides every renderer found in Awake but leaves activeTransformsPaths as is; UpdatePart
        /// skips a slot whose path hasn't changed, so that slot stays hidden until its path
        /// differs.
        /// </summary>
        public void ResetAll()
        {
            foreach (SkinnedMeshRenderer smr in allParts)
            {
                smr.gameObject.SetActive(false);
            }
        }

        public void SetAppearanceData(AppearanceData data)
        {
            appearance = data;
            UpdateAppearance();
        }

        /// <summary>
        /// Only stores the head; nothing changes on screen until UpdateAppearance runs, for example
        /// through SetAppearanceData.
        /// </summary>
        public void SetHeadAppearanceData(HeadAppearance head)
        {
            headAppearance = head;
        }

        /// <summary>
        /// When newAppearance is null, defaultValue is used instead; with both null the new path is
        /// null and the slot's old object is just switched off.
        /// </summary>
        private void UpdatePart<T>(T newAppearance, T defaultValue = default) where T : AppearanceBodyPart
        {
            string newPath = null;

            if (newAppearance == null)
            {
                newAppearance = defaultValue;
            }

            // get the new path if it's not null
            if (newAppearance != null)
            {
                newPath = newAppearance.GetPath(gender);
            }

            // Each T passed here must declare its own public static GetBodyPartName: a base-class
            // static isn't found without FlattenHierarchy, and Invoke on a null result throws. The
            // key depends on T, not on the asset's runtime type; for example, T =
            // ArmLowerLeftAppearance gives "ArmLowerLeft".
            string? bodyPart = typeof(T).GetMethod("GetBodyPartName").Invoke(null, null) as string;
            // An unseen slot reads as "". On a first call with a null path, "" differs from null,
            // so null is recorded and nothing is toggled.
            string? oldPath = activeTransformsPaths.GetValueOrDefault(bodyPart, "");

            // if path is still the same return
            if (oldPath == newPath)
            {
                return;
            }

            // save new path
            activeTransformsPaths[bodyPart] = newPath;

            // disabe old and ens the new
            if (oldPath != null && oldPath.Length > 0)
            {
                // Paths are looked up with transform.Find relative to this object, so each must
                // name an existing descendant or Find returns null and this access throws.
                transform.Find(oldPath).gameObject.SetActive(false);
            }

            if (newPath != null && newPath.Length > 0)
            {
                transform.Find(newPath).gameObject.SetActive(true);
            }

        }

        /// <summary>
        /// Needs headAppearance, appearance and defaultBody to be set. Head parts that the gear
        /// hides are passed as null with no default, so their current objects are switched off.
        /// </summary>
        public void UpdateAppearance()
        {
            FaceAppearance face = headAppearance.Face;
            FacialHairAppearance facialHair = headAppearance.FacialHair;
            HairAppearance hair = headAppearance.Hair;
            EyebrowsAppearance eyebrows = headAppearance.Eyebrows;

            // we check if we need to hide something
            if (appearance.HideHair())
            {
                hair = null;
            }

            if (appearance.HideFacialHair())
            {
                facialHair = null;
            }

            if (appearance.HideEyeBrows())
            {
                eyebrows = null;
            }

            if (appearance.HideFace())
            {
                face = null;
            }

        // Only the body slots get a defaultBody fallback; head parts, headgear and attachments
        // vanish when unset.
        UpdatePart<FaceAppearance>(face);
            UpdatePart<EyebrowsAppearance>(eyebrows);
            UpdatePart<HairAppearance>(hair);
            UpdatePart<FacialHairAppearance>(facialHair);
            UpdatePart<HelmAppearance>(appearance.Helm);
            UpdatePart<HelmetAppearance>(appearance.Helmet);
            UpdatePart<HatAppearance>(appearance.Hat);
            UpdatePart<MaskAppearance>(appearance.Mask);
            UpdatePart<TorsoAppearance>(appearance.Torso, defaultBody.Torso);
            UpdatePart<ArmLowerLeftAppearance>(appearance.ArmLowerLeft, defaultBody.ArmLowerLeft);
            UpdatePart<ArmLowerRightAppearance>(appearance.ArmLowerRight, defaultBody.ArmLowerRight);
            UpdatePart<ArmUpperLeftAppearance>(appearance.ArmUpperLeft, defaultBody.ArmUpperLeft);
            UpdatePart<ArmUpperRightAppearance>(appearance.ArmUpperRight, defaultBody.ArmUpperRight);
            UpdatePart<HandLeftAppearance>(appearance.HandLeft, defaultBody.HandLeft);
            UpdatePart<HandRightAppearance>(appearance.HandRight, defaultBody.HandRight);
            UpdatePart<HipsAppearance>(appearance.Hips, defaultBody.Hips);
            UpdatePart<LegLeftAppearance>(appearance.LegLeft, defaultBody.LegLeft);
            UpdatePart<LegRightAppearance>(appearance.LegRight, defaultBody.LegRight);
            UpdatePart<ShoulderAttachmentLeftAppearance>(appearance.ShoulderLeft);
            UpdatePart<ShoulderAttachmentRightAppearance>(appearance.ShoulderRight);
            UpdatePart<KneeAttachmentLeftAppearance>(appearance.KneeLeft);
            UpdatePart<KneeAttachmentRightAppearance>(appearance.KneeRight);
            UpdatePart<ElbowAttachmentLeftAppearance>(appearance.ElbowLeft);
            UpdatePart<ElbowAttachmentRightAppearance>(appearance.ElbowRight);
            UpdatePart<HipsAttachmentAppearance>(appearance.HipsAttachment);
        }
    }
}
