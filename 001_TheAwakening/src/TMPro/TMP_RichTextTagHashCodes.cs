/*
 * Declares text overflow, texture mapping, masking offset and render flag enums.
 */
namespace TMPro
{
    // Addition TextOverflow Modes (Page)
    public enum TextOverflowModes { Overflow = 0, Ellipsis = 1, Masking = 2, Truncate = 3, ScrollRect = 4, Page = 5 };


    // Extra Settings
    public enum TextureMappingOptions { Character = 0, Line = 1, Paragraph = 2, MatchAspect = 3 };


    public enum MaskingOffsetMode { Percentage, Pixel }


    /// <summary>
    /// Render sets all eight low bits, DontRender none.
    /// </summary>
    public enum TextRenderFlags { DontRender = 0x0, Render = 0xFF }
}
