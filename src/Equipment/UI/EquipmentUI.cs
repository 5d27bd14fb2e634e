/*
 * A panel that mirrors a character's equipment. Init wires five slot widgets to the
 * EquipmentController's change events, replays the current items through Renotify, and binds the
 * Equipment input action to toggle the panel. Each handler shows the new item in its slot, then
 * copies the source character's AppearanceData and HeadAppearance onto a separate preview
 * AppearanceController.
 */
using UnityEngine.UIElements;
using Velsatra.Input;
using Velsatra.Appearance;
using UnityEngine;
using Velsatra.Equipment.Parts;

namespace Velsatra.Equipment.UI
{
    public class EquipmentUI : PanelUI, EquipmentListener
    {
        private AppearanceController preview;
        private AppearanceController source;
        public new class UxmlFactory : UxmlFactory<EquipmentUI> { }
        /// <summary>
        /// These getters query the visual tree on each access, so elements named Torso, Head,
        /// Gloves, Pants and Boots, each holding a UIItem, must exist once Init runs.
        /// </summary>
        private UIItem torsoSlot => this.Q("Torso").Q<UIItem>();
        private UIItem headSlot => this.Q("Head").Q<UIItem>();
        private UIItem glovesSlot => this.Q("Gloves").Q<UIItem>();
        private UIItem pantsSlot => this.Q("Pants").Q<UIItem>();
        private UIItem bootsSlot => this.Q("Boots").Q<UIItem>();


        public void Init(GameObject sourceGO, AppearanceController preview)
        {
            Init();
            // The panel starts hidden; the input binding below calls Toggle to show it.
            style.display = DisplayStyle.None;

            torsoSlot.InitWithExistingElements();
            headSlot.InitWithExistingElements();
            glovesSlot.InitWithExistingElements();
            pantsSlot.InitWithExistingElements();
            bootsSlot.InitWithExistingElements();


            EquipmentController eq = sourceGO.GetComponent<EquipmentController>();

            source = sourceGO.GetComponent<AppearanceController>();


            this.preview = preview;

            eq.OnArmorChanged += OnArmorChanged;
            eq.OnPantsChanged += OnPantsChanged;
            eq.OnBootsChanged += OnBootsChanged;
            eq.OnHelmetChanged += OnHelmetChanged;
            eq.OnGlovesChanged += OnGlovesChanged;

            // Must come after source and preview are set, because every handler it triggers calls
            // UpdatePreview.
            eq.Renotify();

            // This panel creates its own GameInput and enables only the Basic map.
            GameInput inputActions = new GameInput();
            inputActions.Basic.Equipment.performed += context => Toggle();
            inputActions.Basic.Enable();
        }

        private void UpdatePreview()
        {
            // The preview receives the same AppearanceData object as the source, not a copy.
            AppearanceData data = source.Appearance;
            HeadAppearance head = source.HeadAppearance;

            preview.SetAppearanceData(data);
            // This is set after the redraw, so a head change reaches the preview only on its next
            // SetAppearanceData.
            preview.SetHeadAppearanceData(head);
        }

        public void OnArmorChanged(Armor? armor)
        {
            torsoSlot.UpdateItem(armor);
            UpdatePreview();
        }
        public void OnHelmetChanged(Helmet helmet)
        {
            headSlot.UpdateItem(helmet);
            UpdatePreview();
        }

        public void OnGlovesChanged(Gloves? gloves)
        {
            glovesSlot.UpdateItem(gloves);
            UpdatePreview();
        }

        public void OnPantsChanged(Pants? pants)
        {
            pantsSlot.UpdateItem(pants);
            UpdatePreview();
        }

        public void OnBootsChanged(Boots? boots)
        {
            bootsSlot.UpdateItem(boots);
            UpdatePreview();
        }
    }
}
