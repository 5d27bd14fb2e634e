/*
 * Holds five equipped items and turns them into the character's appearance. Each Update setter
 * stores an item and rebuilds a fresh AppearanceData by applying armor, boots, helmet, pants and
 * gloves in that order. It then pushes the result to the AppearanceController on the same object
 * and fires that slot's change event. Later Apply calls overwrite earlier non-null slots, so
 * gloves win over pants, pants over helmet, and so on. Renotify replays all five events so a late
 * subscriber can catch up.
 */
using Velsatra.Appearance;
using Velsatra.Equipment.Parts;
using System;
using UnityEngine;

namespace Velsatra.Equipment
{
    /// <summary>
    /// Guarantees that the AppearanceController fetched in Awake exists.
    /// </summary>
    [RequireComponent(typeof(AppearanceController))]
    public class EquipmentController : MonoBehaviour
    {
        private AppearanceController appearanceController;

        [SerializeField]
        private Armor? armor;

        [SerializeField]
        private Pants? pants;

        [SerializeField]
        private Helmet? helmet;

        [SerializeField]
        private Gloves? gloves;

        [SerializeField]
        private Boots? boots;


        public Action<Armor?>? OnArmorChanged;
        public Action<Helmet?>? OnHelmetChanged;
        public Action<Gloves?>? OnGlovesChanged;

        public Action<Boots?>? OnBootsChanged;
        public Action<Pants?>? OnPantsChanged;


        private void Awake()
        {
            appearanceController = GetComponent<AppearanceController>();
            // Needs the AppearanceController's Awake to have run first, since UpdatePart uses the
            // dictionary created there.
            UpdateAppearanceData();
        }

        public void Renotify()
        {
            OnArmorChanged?.Invoke(armor);
            OnBootsChanged?.Invoke(boots);
            OnGlovesChanged?.Invoke(gloves);
            OnHelmetChanged?.Invoke(helmet);
            OnPantsChanged?.Invoke(pants);
        }

        /// <summary>
        /// Passing null unequips the slot; the event still fires, carrying null.
        /// </summary>
        public void UpdateArmor(Armor? armor)
        {
            this.armor = armor;
            UpdateAppearanceData();
            OnArmorChanged?.Invoke(armor);
        }

        public void UpdateHelmet(Helmet? helmet)
        {
            this.helmet = helmet;
            UpdateAppearanceData();
            OnHelmetChanged?.Invoke(helmet);
        }

        public void UpdatePants(Pants? pants)
        {
            this.pants = pants;
            UpdateAppearanceData();
            OnPantsChanged?.Invoke(pants);
        }

        public void UpdateGloves(Gloves? gloves)
        {
            this.gloves = gloves;
            UpdateAppearanceData();
            OnGlovesChanged?.Invoke(gloves);
        }

        public void UpdateBoots(Boots? boots)
        {
            this.boots = boots;
            UpdateAppearanceData();
            OnBootsChanged?.Invoke(boots);
        }

        private void UpdateAppearanceData()
        {
            // Built fresh each time so a removed item leaves no trace; its empty slots then fall
            // back to defaultBody in the controller.
            AppearanceData data = new AppearanceData();
            if (armor != null) { data.Apply(armor.Data); }
            if(boots != null) { data.Apply(boots.Data); }
            if (helmet != null) { data.Apply(helmet.Data); }
            if (pants != null) { data.Apply(pants.Data); }
            if (gloves != null) { data.Apply(gloves.Data);} 

            appearanceController.SetAppearanceData(data);
        }
    }
}
