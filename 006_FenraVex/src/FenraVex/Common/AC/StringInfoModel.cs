/*
 * The string-info model the spell text renderers use: the property names by id, and the parts of a
 * string-info placeholder (its variable, read from the value slot, and its rendering).
 */
namespace FenraVex.Common.AC
{
    /// <summary>A string-info value that fills the placeholder of the same id in its parent's string.</summary>
    internal interface IStringInfoPlaceholder
    {
        int PlaceholderId { get; }
    }
}

namespace FenraVex.Common.AC.Enums
{
    internal static class Enums
    {
        internal static class PropertyId
        {
            /// <summary>The property master's name for the id, or the id in hex while none is loaded.</summary>
            public static string GetName(uint propertyId) => global::죮.PropertyMasterHolder.줅(propertyId);
        }
    }
}

namespace FenraVex.Common.AC.Metadata
{
    /// <summary>How a string-info node is rendered; the node carries it along.</summary>
    internal sealed class StringInfoRendering
    {
    }

    /// <summary>The variable of a string-info node: its value slot, read as an int or a float.</summary>
    internal struct StringInfoVariable
    {
        public global::죭.죞 Slot;

        public int IntValue => Slot.dtg;

        public float FloatValue => System.BitConverter.Int32BitsToSingle(Slot.dtg);
    }
}
