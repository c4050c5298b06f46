/*
 * Turns this object's Button children into a blend mode picker: button i is labeled with the name
 * of BlendMode value i, and clicking it stores that mode in the static SelectedBlendMode and turns
 * that button green and the others white.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace BlendModes
{
    public class DemoBlendModePicker : MonoBehaviour
    {
        public static BlendMode SelectedBlendMode = BlendMode.ColorDodge;

        // Use this for initialization
        void Start()
        {
            var buttons = new List<Button>(22);
            foreach (Transform t in this.transform) {
                if (t.GetComponent<Button>()) {
                    buttons.Add(t.GetComponent<Button>());
                }
            }
            
            // Buttons are indexed in hierarchy order, so at least 22 Button children must exist.
            for (int i = 0; i < 22; i++)
            {
                // Per-iteration copy, so each click handler keeps its own index rather than the
                // final loop value.
                int index = i;
 
                // Adds a space before each capital not starting a word: ColorDodge becomes Color
                // Dodge.
                buttons[index].GetComponentInChildren<Text>().text =
                    Regex.Replace(((BlendMode)index).ToString(), "(\\B[A-Z])", " $1");

                if ((int)SelectedBlendMode == index)
                    buttons[index].GetComponent<Image>().color = Color.green;

                buttons[index].onClick.RemoveAllListeners();
                buttons[index].onClick.AddListener(() =>
                                           {
                                               SelectedBlendMode = (BlendMode)index;
                                               foreach(var b in buttons) {
                                                    b.GetComponent<Image>().color = b == buttons[index] ? Color.green : Color.white;
                                               }
                                           });
            }
        }

    }
}
