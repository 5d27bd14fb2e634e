/*
 * Drives a player's EquipmentController on a Scene and checks both the meshes the player ends up
 * showing and the events the controller raises, with their order and the items they carry.
 */
using System.Collections.Generic;
using Velsatra.Appearance;
using Velsatra.Equipment;
using Velsatra.Example;
using UnityEngine;
using Xunit;

namespace Velsatra.Tests
{
    public class EquipmentTests
    {
        [Fact]
        public void EquippingShowsTheItemsAndUnequippingBringsTheBodyBack()
        {
            Scene scene = new Scene();
            GameObject player = scene.Character("Player", Gender.male, true);
            EquipmentController equipment = player.GetComponent<EquipmentController>();
            // A snapshot taken before any item is equipped, used to check that unequipping
            // restores it exactly.
            string bare = Scene.Shown(player);

            equipment.UpdateArmor(scene.Armor);
            equipment.UpdateHelmet(scene.Helmet);

            // The armour swaps Male/Torso for Male/IronTorso and adds Iron/ShoulderLeft, and the
            // helmet leaves Iron/Helmet as the only head mesh, dropping hair, beard, eyebrows and
            // face.
            Assert.Equal("Iron/Helmet, Iron/ShoulderLeft, Male/ArmLowerLeft, Male/ArmLowerRight, Male/ArmUpperLeft, Male/ArmUpperRight, Male/HandLeft, Male/HandRight, Male/Hips, Male/IronTorso, Male/LegLeft, Male/LegRight", Scene.Shown(player));

            equipment.UpdateArmor(null);
            equipment.UpdateHelmet(null);

            Assert.Equal(bare, Scene.Shown(player));
            Assert.Contains("Male/Torso", bare);
            Assert.Contains("Male/Face", bare);
        }

        [Fact]
        public void EachUpdateRaisesItsOwnEventAndRenotifyRaisesAllFive()
        {
            Scene scene = new Scene();
            EquipmentController equipment = scene.Character("Player", Gender.male, true).GetComponent<EquipmentController>();
            // Records each event in the order it is raised, with the item it carried.
            List<(string, ScriptableObject?)> raised = new List<(string, ScriptableObject?)>();
            equipment.OnArmorChanged += armor => raised.Add(("armor", armor));
            equipment.OnHelmetChanged += helmet => raised.Add(("helmet", helmet));
            equipment.OnGlovesChanged += gloves => raised.Add(("gloves", gloves));
            equipment.OnPantsChanged += pants => raised.Add(("pants", pants));
            equipment.OnBootsChanged += boots => raised.Add(("boots", boots));

            equipment.UpdateArmor(scene.Armor);
            equipment.UpdateHelmet(scene.Helmet);
            equipment.UpdateGloves(scene.Gloves);
            equipment.UpdatePants(scene.Pants);
            // Boots are set to null, so the boots event must carry null.
            equipment.UpdateBoots(null);
            List<(string, ScriptableObject?)> all = new List<(string, ScriptableObject?)>
            {
                ("armor", scene.Armor), ("helmet", scene.Helmet), ("gloves", scene.Gloves), ("pants", scene.Pants), ("boots", null)
            };
            // Exact order: one event per update, in call order.
            Assert.Equal(all, raised);

            raised.Clear();
            equipment.Renotify();
            // With five distinct entries and a count of five, Renotify must raise each event
            // exactly once; their order is not checked.
            Assert.Equal(5, raised.Count);
            Assert.All(all, entry => Assert.Contains(entry, raised));
        }
    }
}
