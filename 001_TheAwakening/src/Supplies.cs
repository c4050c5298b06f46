using System.Collections.Generic;
using HoneyFramework;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;

//members and Time.
class Supplies {

    /// <summary>
    /// Each value before MAX must match the name of a child object, because the constructor looks
    /// up the warning icons by these names.
    /// </summary>
    enum Warnings {
        VillagersCheck,
        FoodCheck,
        FuelCheck,
        MAX
    }

    Text villagersCount;
    Text mpCount;
    Text foodTime;
    Text fuelTime;

    Dictionary<Warnings, GameObject> warningIcons;
    
    public Supplies(GameObject root) {
        villagersCount = GameObjectUtils.FindByNameGetComponent<Text>(root, "VillagersCount");
        mpCount = GameObjectUtils.FindByNameGetComponent<Text>(root, "MP");
        foodTime = GameObjectUtils.FindByNameGetComponent<Text>(root, "FoodTime");
        fuelTime = GameObjectUtils.FindByNameGetComponent<Text>(root, "FuelTime");

        warningIcons = new Dictionary<Warnings, GameObject>();
        for (int i = 0; i < (int)Warnings.MAX; i++) {            
            warningIcons[(Warnings)i] = GameObjectUtils.FindByName(root, ((Warnings)i).ToString());
        }
    }

    /// <summary>
    /// With villagers present, the food figure is the total food instances divided by the villager
    /// count using integer division, and the fuel figure is the total fuel instances. A warning
    /// icon shows when either figure is zero.
    /// </summary>
    public void Update(GroupBase group) {
        int count = group.GetCharacters().Count;
        villagersCount.text = count.ToString();

        if (count > 0) {
            mpCount.text = group.GetMP() + "/" + group.GetMaxMP();

            // The integer division rounds down. For example, 7 food and 3 villagers give 2, while
            // 2 food and 3 villagers give 0, which shows the food warning. The count > 0 check
            // rules out division by zero.
            int f = CountEntityBase.CountAllInstances(group.GetFilteredFood()) / count;
            foodTime.text = f.ToString();

            int fu = CountEntityBase.CountAllInstances(group.GetFilteredFuel());
            fuelTime.text = fu.ToString();

            warningIcons[Warnings.VillagersCheck].SetActive(false);
            warningIcons[Warnings.FoodCheck].SetActive(f == 0);
            warningIcons[Warnings.FuelCheck].SetActive(fu == 0);
        } else {
            mpCount.text = "---";
            foodTime.text = "---";
            fuelTime.text = "---";

            warningIcons[Warnings.VillagersCheck].SetActive(true);
            warningIcons[Warnings.FoodCheck].SetActive(false);
            warningIcons[Warnings.FuelCheck].SetActive(false);
        }
    }
}
