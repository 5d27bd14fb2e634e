/*
 * Checks that the equipment panel starts hidden, names the equipped item in each slot, keeps the
 * preview's appearance matching the player's, and toggles on the i key.
 */
using Velsatra.Appearance;
using Velsatra.Equipment;
using Velsatra.Equipment.UI;
using Velsatra.Example;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UIElements;
using Xunit;

namespace Velsatra.Tests
{
    public class EquipmentUITests
    {
        [Fact]
        public void PanelShowsTheSlotsMirrorsThePlayerAndOpensWithItsKey()
        {
            Scene scene = new Scene();
            GameObject player = scene.Character("Player", Gender.male, true);
            EquipmentController equipment = player.GetComponent<EquipmentController>();
            equipment.UpdateArmor(scene.Armor);
            GameObject preview = scene.Character("Preview", Gender.male, false);

            // The preview's AppearanceController is handed to the panel along with the player.
            EquipmentUI panel = scene.Panel(player, preview.GetComponent<AppearanceController>()).GetComponent<UIDocument>().rootVisualElement.Q<EquipmentUI>();

            Assert.Equal(DisplayStyle.None, panel.style.display);
            Assert.Equal("Iron Armour", panel.Q("Torso").Q<Label>().text);
            // Only armour is equipped so far, so the Head label is empty.
            Assert.Equal("", panel.Q("Head").Q<Label>().text);
            Assert.Equal(Scene.Shown(player), Scene.Shown(preview));

            // Equipping after the panel is built shows that labels and preview follow later
            // changes.
            equipment.UpdateHelmet(scene.Helmet);
            Assert.Equal("Iron Helmet", panel.Q("Head").Q<Label>().text);
            Assert.Equal(Scene.Shown(player), Scene.Shown(preview));
            Assert.Contains("Iron/Helmet", Scene.Shown(preview));

            // A second press of the same key hides the panel again.
            Keyboard.Press("<Keyboard>/i");
            Assert.Equal(DisplayStyle.Flex, panel.style.display);
            Keyboard.Press("<Keyboard>/i");
            Assert.Equal(DisplayStyle.None, panel.style.display);
        }
    }
}
