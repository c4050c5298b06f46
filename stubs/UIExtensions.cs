// Stand-in for the UI Extensions package (namespace UnityEngine.UI.Extensions): the auto-complete combo
// box (options, typed text filtering the drop-down list, selection events) and the static side of the VR
// input module. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{
    public class AutoCompleteComboBox : MonoBehaviour
    {
        public List<string> AvailableOptions = new List<string>();
        // Where the drop-down list would be laid over the screen.
        public Transform overlayLayer;
        // The options the open drop-down list shows.
        public List<string> panelItems = new List<string>();
        public bool isPanelActive;
        string text = string.Empty;
        InputField box;

        public event Action<string> OnSelectionChangedByName;
        public event Action OnSelected;

        // The box's own input field (an edit, once ended, is typed text) and its arrow button (opens the
        // list), as its prefab lays them out.
        void Awake()
        {
            box = GetComponentInChildren<InputField>(true);
            if (box != null) box.onEndEdit.AddListener(s => OnValueChanged(s));
            Button arrow = GetComponentInChildren<Button>(true);
            if (arrow != null) arrow.onClick.AddListener(() => ToggleDropdownPanel(true));
        }

        // The text shown in the box, set without raising any event.
        public string update
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (box != null) box.text = text;
            }
        }

        public void Initialize()
        {
            panelItems = new List<string>(AvailableOptions);
            isPanelActive = false;
        }

        // Typed (or chosen, when select) text: the list keeps the options that contain it; an option
        // matched exactly, or a chosen text, is selected and closes the list.
        public void OnValueChanged(string currText, bool select = false)
        {
            text = currText ?? string.Empty;
            panelItems = AvailableOptions.FindAll(o => o.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            if (select || AvailableOptions.Contains(text))
            {
                isPanelActive = false;
                OnSelectionChangedByName?.Invoke(text);
            }
            else
                isPanelActive = panelItems.Count > 0;
        }

        // A direct click on the box opening the list also counts as selecting the box.
        public void ToggleDropdownPanel(bool directClick)
        {
            isPanelActive = !isPanelActive;
            if (directClick && isPanelActive)
                OnSelected?.Invoke();
        }
    }

    public static class VRInputModule
    {
        public static Vector3 cursorPosition;

        // Hovering shows nothing here.
        public static void PointerEnter(GameObject obj) { }

        public static void PointerExit(GameObject obj) { }

        // Submits to the object as the event system does (a button is clicked).
        public static void PointerSubmit(GameObject obj)
        {
            ExecuteEvents.Execute(obj, new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
        }
    }
}
