/*
 * Checks through Scene which meshes a character shows: the default body and head for each gender,
 * which head parts each kind of headgear hides, that switching a torso hides the old one, and how
 * AppearanceData.Apply merges. Expected lists may be written in any order, because Sorted puts
 * them into Shown's ordinal order before comparing.
 */
using Velsatra.Appearance;
using Velsatra.Appearance.BodyParts;
using Velsatra.Example;
using UnityEngine;
using Xunit;

namespace Velsatra.Tests
{
    public class AppearanceTests
    {
        /// <summary>
        /// The body meshes other than the torso, which every male case expects unchanged; each test
        /// adds its own head and torso paths.
        /// </summary>
        private const string MaleBody = "Male/ArmLowerLeft, Male/ArmLowerRight, Male/ArmUpperLeft, Male/ArmUpperRight, Male/HandLeft, Male/HandRight, Male/Hips, Male/LegLeft, Male/LegRight";

        // The female head's beard has an empty path: it shows nothing.
        [Theory]
        [InlineData(Gender.male, "Hair/Long, " + MaleBody + ", Male/Beard, Male/Eyebrows, Male/Face, Male/Torso")]
        [InlineData(Gender.female, "Female/ArmLowerLeft, Female/ArmLowerRight, Female/ArmUpperLeft, Female/ArmUpperRight, Female/Eyebrows, Female/Face, Female/HandLeft, Female/HandRight, Female/Hips, Female/LegLeft, Female/LegRight, Female/Torso, Hair/Long")]
        public void ShowsTheMeshesOfItsHeadAndDefaultBodyForItsGender(Gender gender, string shown)
        {
            GameObject character = new Scene().Character("Player", gender, false);

            Assert.Equal(Sorted(shown), Scene.Shown(character));
        }

        /// <summary>
        /// Expected head meshes: a helm or helmet leaves only itself, a mask keeps hair, eyebrows
        /// and face but drops the beard, a hat that hides hair drops only Hair/Long, and a plain
        /// hat keeps them all.
        /// </summary>
        [Theory]
        [InlineData("helm", "Head/Helm")]
        [InlineData("helmet", "Head/Helmet")]
        [InlineData("mask", "Hair/Long, Head/Mask, Male/Eyebrows, Male/Face")]
        [InlineData("hat hiding hair", "Head/Hat, Male/Beard, Male/Eyebrows, Male/Face")]
        [InlineData("hat", "Hair/Long, Head/Hat, Male/Beard, Male/Eyebrows, Male/Face")]
        public void HeadgearHidesTheHeadPartsTheRulesSay(string headgear, string headShown)
        {
            AppearanceData look = new AppearanceData();
            switch (headgear)
            {
                case "helm": look.Helm = Scene.Part<HelmAppearance>("Head/Helm"); break;
                case "helmet": look.Helmet = Scene.Part<HelmetAppearance>("Head/Helmet"); break;
                case "mask": look.Mask = Scene.Part<MaskAppearance>("Head/Mask"); break;
                // This branch covers both hat cases.
                default: look.Hat = Scene.Part<HatAppearance>("Head/Hat"); break;
            }
            if (headgear == "hat hiding hair")
            {
                // hideHair is a private serialized field of the hat, so it is set through
                // Scene.Set.
                Scene.Set(look.Hat, "hideHair", true);
            }
            // The look goes in as an extra holder so that its Head/... object exists before the
            // look is applied.
            GameObject character = new Scene().Character("Player", Gender.male, false, look);

            character.GetComponent<AppearanceController>().SetAppearanceData(look);

            Assert.Equal(Sorted(headShown + ", " + MaleBody + ", Male/Torso"), Scene.Shown(character));
        }

        [Fact]
        public void SwitchingAPartHidesItsOldMesh()
        {
            // Both torsos are passed to Character so that objects exist for Male/Robe and
            // Male/Tunic; only the one set last may show.
            AppearanceData robe = new AppearanceData { Torso = Scene.Part<TorsoAppearance>("Male/Robe", "Female/Robe") };
            AppearanceData tunic = new AppearanceData { Torso = Scene.Part<TorsoAppearance>("Male/Tunic", "Female/Tunic") };
            GameObject character = new Scene().Character("Player", Gender.male, false, robe, tunic);
            AppearanceController controller = character.GetComponent<AppearanceController>();

            controller.SetAppearanceData(robe);
            controller.SetAppearanceData(tunic);

            Assert.Contains("Male/Tunic", Scene.Shown(character));
            Assert.DoesNotContain("Male/Robe", Scene.Shown(character));
            Assert.DoesNotContain("Male/Torso", Scene.Shown(character));
        }

        [Fact]
        public void ApplyTakesOnlyThePartsThatAreSet()
        {
            TorsoAppearance torso = Scene.Part<TorsoAppearance>("Male/Torso");
            HipsAppearance hips = Scene.Part<HipsAppearance>("Male/Hips");
            TorsoAppearance robe = Scene.Part<TorsoAppearance>("Male/Robe");
            AppearanceData data = new AppearanceData { Torso = torso, Hips = hips };

            // A null argument must leave every part as it was.
            data.Apply(null);
            Assert.Same(torso, data.Torso);

            // Only parts that are set in the argument overwrite: Torso becomes the robe, while
            // Hips keeps its old value.
            data.Apply(new AppearanceData { Torso = robe });
            Assert.Same(robe, data.Torso);
            Assert.Same(hips, data.Hips);
        }

        private static string Sorted(string shown)
        {
            // Matches Shown's ordinal order; for example, "Male/Torso, Hair/Long" becomes
            // "Hair/Long, Male/Torso" because 'H' sorts before 'M'.
            string[] paths = shown.Split(", ");
            System.Array.Sort(paths, string.CompareOrdinal);
            return string.Join(", ", paths);
        }
    }
}
