/*
 * Holds two value pairs: a 죭.좙 value with a set flag, and an address with a length.
 */
namespace QuavadorDungeoneeringHelper;

internal struct FlaggedValue {
    internal global::죭.좙 Value { get; set; }
    internal bool IsSet { get; set; }
}

internal struct PointerSpan {
    internal nint Address { get; set; }
    internal int Length { get; set; }
}
