/*
 * The script record a ScriptPointer leads to. No code reads its fields, so it stays opaque.
 */
namespace CalroZo.Sdk.Native
{
    internal struct ScriptData
    {
    }
}
