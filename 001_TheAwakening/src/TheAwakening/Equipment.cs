/*
 * Builds a slot map with keys 0 to 7 cast to EquipmentSlot, each set to null, so those keys exist
 * before anything is equipped.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TheAwakening
{
    public class Equipment : System.Object
    {
        public Dictionary<Item.EquipmentSlot, Item> slots;

        public Equipment()
        {
            PrepareSlots();
        }

        public void PrepareSlots()
        {
            slots = new Dictionary<Item.EquipmentSlot, Item>();
            for (int i = 0; i < 8; i++)
            {
                slots[(Item.EquipmentSlot)i] = null;
            }
        }
    }
}
