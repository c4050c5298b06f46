/*
 * Declares object kinds and render modes for the BlendModes namespace.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

namespace BlendModes
{
    public enum ObjectType
    {
        /// <summary>
        /// Value zero, so the default for an unset ObjectType.
        /// </summary>
        Unknown,
        UIDefault,
        UIDefaultFont,
        SpriteDefault,
        MeshDefault,
        ParticleDefault
    }
    public enum RenderMode
    {
        Grab,
        UnifiedGrab,
        Framebuffer
    }
}
