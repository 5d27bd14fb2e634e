using System;
using Velsatra.Appearance;
using Velsatra.Equipment;
using Velsatra.Equipment.UI;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UIElements;

namespace Velsatra.Example
{
    // The start: loads the scene as Unity would, then plays the game's inventory and the panel's key.
    public static class Program
    {
        public static void Main()
        {
            Scene scene = new Scene();
            GameObject player = scene.Character("Player", Gender.male, true);
            GameObject npc = scene.Character("Npc", Gender.female, false);
            Console.WriteLine("player (male): " + Scene.Shown(player));
            Console.WriteLine("npc (female): " + Scene.Shown(npc));

            EquipmentController equipment = player.GetComponent<EquipmentController>();
            equipment.UpdateArmor(scene.Armor);
            Console.WriteLine("armour on: " + Scene.Shown(player));
            equipment.UpdateHelmet(scene.Helmet);
            Console.WriteLine("helmet on: " + Scene.Shown(player));
            equipment.UpdateGloves(scene.Gloves);
            equipment.UpdatePants(scene.Pants);
            equipment.UpdateBoots(scene.Boots);
            Console.WriteLine("gloves, pants, boots on: " + Scene.Shown(player));
            // Null takes the helmet off, and the tests expect the head meshes to come back.
            equipment.UpdateHelmet(null);
            Console.WriteLine("helmet off: " + Scene.Shown(player));

            // A male character without equipment serves as the panel's preview.
            GameObject preview = scene.Character("Preview", Gender.male, false);
            // Scene.Panel activates the UI, so EquipmentUIController.Start has already handed
            // player and preview to this same EquipmentUI, since rootVisualElement keeps giving
            // the one tree.
            EquipmentUI panel = scene.Panel(player, preview.GetComponent<AppearanceController>()).GetComponent<UIDocument>().rootVisualElement.Q<EquipmentUI>();
            PrintPanel(panel, preview);
            // Keyboard.Press performs each enabled action bound to this control, and the display
            // printed next shows its effect.
            Keyboard.Press("<Keyboard>/i");
            Console.WriteLine("I pressed: panel " + panel.style.display);
            // The armour is removed after the panel exists, so the second print shows what the
            // labels and preview hold after the change.
            equipment.UpdateArmor(null);
            Console.WriteLine("armour off:");
            PrintPanel(panel, preview);
            Keyboard.Press("<Keyboard>/i");
            Console.WriteLine("I pressed: panel " + panel.style.display);
        }

        private static void PrintPanel(EquipmentUI panel, GameObject preview)
        {
            Console.WriteLine("panel " + panel.style.display);
            // Each slot is found by element name, and its first Label holds the text printed.
            foreach (string slot in new[] { "Head", "Torso", "Gloves", "Pants", "Boots" })
            {
                Console.WriteLine("  " + slot + ": \"" + panel.Q(slot).Q<Label>().text + "\"");
            }
            Console.WriteLine("  preview: " + Scene.Shown(preview));
        }
    }
}
