/*
 * Names hover frame styles; settings store the name, defaulting to Auto.
 */
namespace CalroZo.Trove.Viewer
{
    internal enum HoverFrameStyle
    {
        Auto = 0,
        Silver = 1,
        Gold = 2,
        Grey = 3
    }
}
