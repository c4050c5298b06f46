// Stand-in for the BlendModes package's mode list (BlendModes.BlendMode). The picker labels its buttons
// with values 0 to 21, so there are 22. ObjectType and RenderMode are in the game's own BlendModes files.
namespace BlendModes
{
    public enum BlendMode
    {
        Darken, Multiply, ColorBurn, LinearBurn, DarkerColor, Lighten, Screen, ColorDodge, LinearDodge, LighterColor, Overlay,
        SoftLight, HardLight, VividLight, LinearLight, PinLight, HardMix, Difference, Exclusion, Subtract, Divide, Hue
    }
}
