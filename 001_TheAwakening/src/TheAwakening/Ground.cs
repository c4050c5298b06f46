/*
 * Represents a group container at a fixed grid position, created through a factory that sets both
 * fuel and food consumption modes from the single new-consumables setting, with an empty destroy
 * step.
 */
using HoneyFramework;
using UnityEngine;
using HoneyFramework;

namespace TheAwakening
{
    public class Ground : GroupBase
    {
        private Vector3i position;

        public Ground()
        {
        }

        /// <summary>
        /// Both consumption flags are read from the same setting when the container is created.
        /// </summary>
        public static Ground CreateGroundContainer(Vector3i position, string name)
        {
            return new Ground
            {
                position = position,
                name = name,
				newFuelConsumptionMode = SettingsScreen.GetBool(SettingsScreen.SettingsBool.AllowUsingNewConsumables),
				newFoodConsumptionMode = SettingsScreen.GetBool(SettingsScreen.SettingsBool.AllowUsingNewConsumables),
            };
        }

        public override Vector3i GetPosition()
        {
            return position;
        }

        public override void DestroyObject()
        {
        }
    }
}
