// Stand-in for the Unity engine's UI widgets (UnityEngine.UI, plus Canvas and CanvasGroup of UnityEngine).
// The widgets hold their state and raise their events as Unity does; they draw nothing.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Canvas : Behaviour { }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        public bool IsActive() { return isActiveAndEnabled; }

        // off when this or a parent CanvasGroup is not interactable
        public bool IsInteractable()
        {
            if (!interactable) return false;
            // Every parent CanvasGroup is checked, because this stub has no ignoreParentGroups;
            // Unity stops the walk at a group that sets it.
            for (Transform t = transform; t != null; t = t.parent)
                foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
                    if (g.enabled && !g.interactable) return false;
            return true;
        }

        public virtual void Select()
        {
            if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
        }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public UnityEvent onClick = new UnityEvent();

        void Press() { if (IsActive() && IsInteractable()) onClick.Invoke(); }
        public void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
        public void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        bool m_IsOn;
        ToggleGroup m_Group;

        public ToggleGroup group { get { return m_Group; } set { SetToggleGroup(value, true); } }

        // a toggle is a member of its group while it is active and enabled
        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
            if (setMemberValue) m_Group = newGroup;
            if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
            if (newGroup != null && m_IsOn && IsActive()) newGroup.NotifyToggleOn(this);
        }
        void OnEnable() { SetToggleGroup(m_Group, false); }
        void OnDisable() { SetToggleGroup(null, false); }

        // only a change fires onValueChanged; in a group that can't be all off, switching the last one off keeps it on
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                if (m_Group != null && IsActive() && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff)))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        void InternalToggle() { if (IsActive() && IsInteractable()) isOn = !isOn; }
        public void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) InternalToggle(); }
        public void OnSubmit(BaseEventData eventData) { InternalToggle(); }
    }

    public class ToggleGroup : MonoBehaviour
    {
        public bool allowSwitchOff;
        [System.NonSerialized] List<Toggle> m_Toggles = new List<Toggle>();

        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }
        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in m_Toggles.ToArray())
                if (t != toggle && t != null) t.isOn = false;
        }
        public bool AnyTogglesOn() { return m_Toggles.Exists(t => t != null && t.isOn); }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float m_MinValue, m_MaxValue = 1f, m_Value;
        bool m_WholeNumbers;

        public Direction direction { get; set; }
        public float minValue { get { return m_MinValue; } set { if (m_MinValue == value) return; m_MinValue = value; Set(m_Value); } }
        public float maxValue { get { return m_MaxValue; } set { if (m_MaxValue == value) return; m_MaxValue = value; Set(m_Value); } }
        public bool wholeNumbers { get { return m_WholeNumbers; } set { if (m_WholeNumbers == value) return; m_WholeNumbers = value; Set(m_Value); } }
        public float value { get { return m_Value; } set { Set(value); } }

        // clamped to [minValue, maxValue], rounded for whole numbers; only a change fires onValueChanged
        void Set(float input)
        {
            float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_WholeNumbers) v = (float)System.Math.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            onValueChanged.Invoke(v);
        }

        /// <summary>
        /// The includeRectLayouts argument is ignored; in Unity, passing true also flips the
        /// slider's RectTransform layout.
        /// </summary>
        public void SetDirection(Direction direction, bool includeRectLayouts) { this.direction = direction; }
    }

    public class Scrollbar : Selectable
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float m_Value, m_Size = 0.2f;

        public float value { get { return m_Value; } set { float v = Mathf.Clamp01(value); if (m_Value == v) return; m_Value = v; onValueChanged.Invoke(v); } }
        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }
    }

    public class ScrollRect : MonoBehaviour
    {
        public Scrollbar verticalScrollbar;
        public Vector2 velocity;
        public UnityEvent<Vector2> onValueChanged = new UnityEvent<Vector2>();
        Vector2 m_Position = new Vector2(0, 1), m_Reported = new Vector2(0, 1);

        /// <summary>
        /// The value is only stored and no content moves; Unity repositions the content rect to
        /// match.
        /// </summary>
        public Vector2 normalizedPosition { get { return m_Position; } set { m_Position = value; } }

        // as in Unity a change is reported once per frame, after Update
        void LateUpdate()
        {
            if (m_Position == m_Reported) return;
            m_Reported = m_Position;
            if (verticalScrollbar != null) verticalScrollbar.value = m_Position.y;
            onValueChanged.Invoke(m_Position);
        }
    }

    public class InputField : Selectable
    {
        public UnityEvent<string> onValueChange = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
        string m_Text = "";

        // only a change fires onValueChange
        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_Text == value) return;
                m_Text = value;
                onValueChange.Invoke(m_Text);
            }
        }

        // editing starts with the host's "type" line; nothing to do here
        public void ActivateInputField() { }
    }

    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public Material material;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;

        /// <summary>
        /// Only fontSize and extents are filled in; Unity also fills the font, color, alignment and
        /// other settings.
        /// </summary>
        public TextGenerationSettings GetGenerationSettings(Vector2 extents) { return new TextGenerationSettings { fontSize = fontSize, generationExtents = extents }; }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float m_FillAmount = 1f;

        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
        public void SetNativeSize()
        {
            if (sprite == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            // Unity divides the sprite's size by its pixels-per-unit ratio against the canvas, but
            // this stub uses the raw pixel size.
            rectTransform.sizeDelta = sprite.rect.size;
        }
    }

    public class RawImage : Graphic
    {
        public Texture texture;
        public Texture mainTexture { get { return texture; } }
    }

    /// <summary>
    /// The layout groups position nothing, while Unity arranges their children.
    /// </summary>
    public class LayoutGroup : MonoBehaviour { }
    public class HorizontalOrVerticalLayoutGroup : LayoutGroup { public float spacing; }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { }
    public class LayoutElement : MonoBehaviour { }
}
