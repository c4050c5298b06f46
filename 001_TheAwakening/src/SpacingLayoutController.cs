/*
 * Sets a HorizontalLayoutGroup's spacing from the number of active children whenever Unity reports
 * a change to the child list.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpacingLayoutController : MonoBehaviour {
    static float[] offsets = { 0, 0, 750, 500, 250};
    static float baseOffset = -(2500 + 50);
    HorizontalLayoutGroup lg;

    void OnTransformChildrenChanged() {
        int activeChilds = 0;
        for(int i = 0; i < gameObject.transform.childCount; i++) {
            if (gameObject.transform.GetChild(i).gameObject.activeSelf)
                ++activeChilds;
        }
        
        if (lg == null)
            lg = gameObject.GetComponent<HorizontalLayoutGroup>();

        // The table entry for the active count is added to the base offset. For example, 3 active
        // children give 500 + (-2550) = -2050. Counts of 0, 1 or 5 or more give -2550.
        if(activeChilds < offsets.Length) {
            lg.spacing = offsets[activeChilds] + baseOffset;
        } else {
            lg.spacing = baseOffset;
        }
    }

}
