/*
 * Builds in code the assets and objects a Unity scene would supply: a default body and head whose
 * parts name male and female mesh paths, five item assets with the parts they change, characters,
 * and an equipment panel. Character gives every path that any of these holders names an object
 * with a SkinnedMeshRenderer under the character. Characters and the panel are built inactive and
 * are activated only after Set has written their private serialized fields, so their Awake and
 * Start see those values. Shown reads the result back as a sorted list of the paths of active
 * meshes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Velsatra.Appearance;
using Velsatra.Appearance.BodyParts;
using Velsatra.Equipment;
using Velsatra.Equipment.Parts;
using Velsatra.Equipment.UI;
using UnityEngine;
using UnityEngine.UIElements;

namespace Velsatra.Example
{
    // Unity's part: the assets and the scene that the editor would load, built in code.
    public class Scene
    {
        /// <summary>
        /// Each part names a mesh at Male/&lt;name&gt; and Female/&lt;name&gt;; every character
        /// gets this object as its private defaultBody.
        /// </summary>
        private readonly AppearanceData defaultBody = new AppearanceData
        {
            Torso = Gendered<TorsoAppearance>("Torso"),
            ArmUpperLeft = Gendered<ArmUpperLeftAppearance>("ArmUpperLeft"),
            ArmUpperRight = Gendered<ArmUpperRightAppearance>("ArmUpperRight"),
            ArmLowerLeft = Gendered<ArmLowerLeftAppearance>("ArmLowerLeft"),
            ArmLowerRight = Gendered<ArmLowerRightAppearance>("ArmLowerRight"),
            HandLeft = Gendered<HandLeftAppearance>("HandLeft"),
            HandRight = Gendered<HandRightAppearance>("HandRight"),
            Hips = Gendered<HipsAppearance>("Hips"),
            LegLeft = Gendered<LegLeftAppearance>("LegLeft"),
            LegRight = Gendered<LegRightAppearance>("LegRight")
        };

        /// <summary>
        /// Hair gets only a male path, its female one left empty by Part's default, and FacialHair
        /// passes an empty female path; the tests still expect Hair/Long on a female character but
        /// no beard.
        /// </summary>
        private readonly HeadAppearance head = new HeadAppearance
        {
            Face = Gendered<FaceAppearance>("Face"),
            Eyebrows = Gendered<EyebrowsAppearance>("Eyebrows"),
            Hair = Part<HairAppearance>("Hair/Long"),
            FacialHair = Part<FacialHairAppearance>("Male/Beard", "")
        };

        // The game's item assets.
        public Armor Armor { get; } = Item<Armor>("Iron Armour");
        public Helmet Helmet { get; } = Item<Helmet>("Iron Helmet");
        public Gloves Gloves { get; } = Item<Gloves>("Leather Gloves");
        public Pants Pants { get; } = Item<Pants>("Cloth Pants");
        public Boots Boots { get; } = Item<Boots>("Leather Boots");

        public Scene()
        {
            // Each item sets only the parts it changes, such as the armour's torso and left
            // shoulder piece, so Paths adds just those meshes for it.
            Armor.Data.Torso = Gendered<TorsoAppearance>("IronTorso");
            Armor.Data.ShoulderLeft = Part<ShoulderAttachmentLeftAppearance>("Iron/ShoulderLeft");
            Helmet.Data.Helmet = Part<HelmetAppearance>("Iron/Helmet");
            Gloves.Data.HandLeft = Gendered<HandLeftAppearance>("GloveLeft");
            Gloves.Data.HandRight = Gendered<HandRightAppearance>("GloveRight");
            Pants.Data.Hips = Gendered<HipsAppearance>("ClothHips");
            Boots.Data.LegLeft = Gendered<LegLeftAppearance>("BootLeft");
            Boots.Data.LegRight = Gendered<LegRightAppearance>("BootRight");
        }

        /// <summary>
        /// Makes a body-part asset with the given paths; an empty path is skipped by Paths, so no
        /// object is built for it.
        /// </summary>
        public static T Part<T>(string malePath, string femalePath = "") where T : AppearanceBodyPart
        {
            T part = ScriptableObject.CreateInstance<T>();
            part.MalePath = malePath;
            part.FemalePath = femalePath;
            return part;
        }

        /// <summary>
        /// Example: Gendered&lt;TorsoAppearance&gt;("Torso") gives MalePath "Male/Torso" and
        /// FemalePath "Female/Torso".
        /// </summary>
        private static T Gendered<T>(string mesh) where T : AppearanceBodyPart
        {
            return Part<T>("Male/" + mesh, "Female/" + mesh);
        }

        /// <summary>
        /// The name set here is the text that UIItem.UpdateItem puts in a panel label.
        /// </summary>
        private static T Item<T>(string name) where T : ScriptableObject
        {
            T item = ScriptableObject.CreateInstance<T>();
            item.name = name;
            return item;
        }

        // Sets a serialized field, private ones too, as the scene file does.
        public static void Set(object target, string field, object value)
        {
            // GetField with NonPublic does not return private fields declared by a base class, so
            // the loop climbs BaseType until some type declares the field; if none does, type
            // becomes null and the next GetField throws a NullReferenceException.
            FieldInfo found = null;
            for (Type type = target.GetType(); found == null; type = type.BaseType)
            {
                found = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            found.SetValue(target, value);
        }

        // A character built inactive, with a mesh at each path that its body, head, the items and the looks name,
        // and its AppearanceController's fields set; with equipment, an EquipmentController beside it. Then activated.
        public GameObject Character(string name, Gender gender, bool equipment, params AppearanceData[] looks)
        {
            GameObject character = new GameObject(name);
            // Built inactive so that the behaviours added below get Awake and Start only at
            // SetActive(true), after their fields are set.
            character.SetActive(false);
            // The extra looks come first, then the default body, the head and all five items'
            // Data, so an object exists for any part the character can be given.
            IEnumerable<object> holders = looks.Concat(new object[] { defaultBody, head, Armor.Data, Helmet.Data, Gloves.Data, Pants.Data, Boots.Data });
            // Distinct builds one renderer for a path that several holders name.
            foreach (string path in holders.SelectMany(Paths).Distinct())
            {
                Transform parent = character.transform;
                // Walks the path one name at a time and reuses children already made, so
                // Male/Torso and Male/Face share one Male object.
                foreach (string childName in path.Split('/'))
                {
                    Transform child = parent.Find(childName);
                    if (child == null)
                    {
                        child = new GameObject(childName).transform;
                        child.SetParent(parent);
                    }
                    parent = child;
                }
                // Only the last name of the path gets a renderer, so an object such as Male is
                // never itself counted by Shown.
                parent.gameObject.AddComponent<SkinnedMeshRenderer>();
            }
            AppearanceController controller = character.AddComponent<AppearanceController>();
            // gender and defaultBody are private serialized fields, so they go through Set, while
            // HeadAppearance is set through its public property.
            Set(controller, "gender", gender);
            Set(controller, "defaultBody", defaultBody);
            controller.HeadAppearance = head;
            if (equipment)
            {
                character.AddComponent<EquipmentController>();
            }
            character.SetActive(true);
            return character;
        }

        private static IEnumerable<string> Paths(object holder)
        {
            // Reads every public property, keeps the body parts that are set, and drops empty
            // paths; the head yields Male/Face, Female/Face, Male/Eyebrows, Female/Eyebrows,
            // Hair/Long and Male/Beard.
            return holder.GetType().GetProperties()
                .Select(property => property.GetValue(holder) as AppearanceBodyPart)
                .Where(part => part != null)
                .SelectMany(part => new[] { part.MalePath, part.FemalePath })
                .Where(path => path.Length > 0);
        }

        // The equipment panel: a UIDocument with the view, and its EquipmentUIController.
        public GameObject Panel(GameObject player, AppearanceController preview)
        {
            GameObject ui = new GameObject("UI");
            // Inactive until both fields are set, because activation runs
            // EquipmentUIController.Start, which passes them to the EquipmentUI.
            ui.SetActive(false);
            // The UXML file is read from the running program's base directory.
            ui.AddComponent<UIDocument>().visualTreeAsset = new VisualTreeAsset(Path.Combine(AppContext.BaseDirectory, "EquipmentUI.uxml"));
            EquipmentUIController controller = ui.AddComponent<EquipmentUIController>();
            Set(controller, "player", player);
            Set(controller, "preview", preview);
            ui.SetActive(true);
            return ui;
        }

        // The paths of the meshes that a character shows.
        public static string Shown(GameObject character)
        {
            // Only renderers on objects active in the hierarchy are returned, so a mesh counts as
            // shown only while it and all its parents are active; the ordinal sort keeps the text
            // in a fixed order.
            return string.Join(", ", character.GetComponentsInChildren<SkinnedMeshRenderer>().Select(mesh => PathOf(mesh.transform)).Order(StringComparer.Ordinal));
        }

        private static string PathOf(Transform mesh)
        {
            // A mesh whose grandparent is null sits directly under the character, so the
            // character's own name is left out: Torso under Male under the character gives
            // "Male/Torso".
            return mesh.parent.parent == null ? mesh.gameObject.name : PathOf(mesh.parent) + "/" + mesh.gameObject.name;
        }
    }
}
