/*
 * Names the groups of a keymap, with zero kept for Undefined.
 */
namespace CalroZo.Sdk.Common;

public enum KeymapGroup
{
    Undefined = 0,
    Devices,
    MetaKeys,
    Bindings,
}
