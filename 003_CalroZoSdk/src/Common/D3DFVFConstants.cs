/*
 * Masks and shifts that extract texture and bone counts from a vertex format word.
 */
namespace CalroZo.Sdk.Common;

public class D3DFVFConstants
{
    public const uint TEX_COUNT_MASK = 0x00000F00;
    public const int TEX_COUNT_SHIFT = 8;
    public const uint BONE_COUNT_MASK = 0x000F0000;
    public const int BONE_COUNT_SHIFT = 16;
}
