/*
 * Holds no data; constructing it takes a reader but reads no bytes.
 */
namespace CalroZo.Sdk.Common;

public class LightMap
{
    internal LightMap(BinaryReader reader)
    {
    }
}
