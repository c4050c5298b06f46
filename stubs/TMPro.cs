// Stand-in for TextMesh Pro (namespace TMPro): the text component, its font asset with glyph table, and
// its input field. Holds text and font data; draws nothing. The repo's own TMPro files stay in the game.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text = string.Empty;
        public Color color = Color.white;
        // as TextMesh Pro gives every new text its settings' default font asset
        public TMP_FontAsset font = TMP_FontAsset.Default;
        public float fontSize = 36;
    }

    public class TMP_FontAsset : ScriptableObject
    {
        public FaceInfo fontInfo = new FaceInfo();
        public Texture2D atlas;
        public Dictionary<int, TMP_Glyph> characterDictionary = new Dictionary<int, TMP_Glyph>();

        static TMP_FontAsset defaultAsset;
        public static TMP_FontAsset Default
        {
            get
            {
                if (defaultAsset == null)
                    defaultAsset = new TMP_FontAsset { name = "Default SDF", atlas = new Texture2D(2, 2), fontInfo = { Name = "Default", PointSize = 36 } };
                return defaultAsset;
            }
        }
    }

    // The face and atlas figures of a font asset.
    [Serializable]
    public class FaceInfo
    {
        public string Name;
        public float PointSize;
        public int CharacterCount;
        public float AtlasWidth;
        public float AtlasHeight;
    }

    // One character's place in the atlas and its metrics (stored by the loader's glyph files).
    [Serializable]
    public class TMP_Glyph
    {
        public int id;
        public float x, y, width, height;
        public float xOffset, yOffset, xAdvance;
    }

    public class TMP_InputField : MonoBehaviour
    {
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        string m_Text = string.Empty;

        // Setting a different text raises onValueChanged, as typing does.
        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (value == m_Text)
                    return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
