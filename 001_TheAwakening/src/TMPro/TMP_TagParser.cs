/*
 * Declares text element kinds, tag value units and types, and structs recording page extents,
 * sprite placements and tag attribute spans.
 */
namespace TMPro
{
    public enum TMP_TextElementType { Character, Sprite }


    public struct TMP_PageInfo
    {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public float ascender;
        public float baseLine;
        public float descender;
    }

    /// <summary>
    /// Structure holding informaion about the sprites inside the text object.
    /// </summary>
    public struct TMP_SpriteInfo
    {
        public int spriteIndex;
        public int characterIndex;
        public int vertexIndex;
    }


    public enum TagUnits { Pixels, FontUnits, Percentage }


    /// <summary>
    /// NumericalValue, StringValue and ColorValue each occupy a distinct bit (1, 2, 4), with None
    /// as zero.
    /// </summary>
    public enum TagType { None = 0, NumericalValue = 1, StringValue = 2, ColorValue = 4 }


    /// <summary>
    /// Locates an attribute by start index and length, alongside its hash code.
    /// </summary>
    public struct TagAttribute
    {
        public int startIndex;
        public int length;
        public int hashCode;
    }
}
