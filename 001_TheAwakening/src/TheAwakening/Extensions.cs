using UnityEngine;

namespace TheAwakening
{
    /// <summary>
    /// Call forms used on text keys and transforms.
    /// </summary>
    public static class Extensions
    {
        public static string Translate(this string source)
        {
            return Localization.Translate(source);
        }

        public static string Translate(this string source, Component c)
        {
            return Localization.Translate(source, c);
        }

        /// <summary>
        /// True when other is this transform or lies anywhere below it.
        /// </summary>
        public static bool IsParentOrEqualOf(this Transform t, Transform other)
        {
            for (Transform p = other; p != null; p = p.parent)
            {
                if (p == t)
                    return true;
            }
            return false;
        }
    }
}
