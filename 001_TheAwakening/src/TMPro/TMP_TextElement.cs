/*
 * Declares masking, caret position and distance-transform event enums, plus a serializable struct
 * pairing regular and italic font assets.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum MaskingTypes
    {
        MaskOff = 0,
        MaskHard = 1,
        MaskSoft = 2
    }

    public enum CaretPosition { None, Left, Right }

    public enum Compute_DistanceTransform_EventTypes { Processing, Completed }

    [System.Serializable]
    public struct TMP_FontWeights
    {
        public TMP_FontAsset regularTypeface;
        public TMP_FontAsset italicTypeface;
    }
}
