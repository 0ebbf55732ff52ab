/*
 * Describes a UI event by two read-only ids: the element and an element-specific id.
 */
namespace CalroZo.Sdk.Ddo;

public interface UiEvent
{
    public uint UiElementId { get; }
    public uint UiElementSpecificId { get; }
}
