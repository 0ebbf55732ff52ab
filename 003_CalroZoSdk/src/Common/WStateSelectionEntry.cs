namespace CalroZo.Sdk.Common
{
    /// <summary>클래스 0x75 선택항목의 항 — 값과 가중치.</summary>
public readonly struct WStateSelectionEntry
{
    /// <summary>
    /// The value chosen when this entry is selected.
    /// </summary>
    public uint Value { get; init; }
    /// <summary>
    /// The relative weight of the entry, as read from the record.
    /// </summary>
    public uint Weight { get; init; }
}
}
