/*
 * The five game-memory structs that Structs.cs, Structs2.cs, Structs3.cs and Types3.cs embed or
 * point to. No file of the project shows their fields or their sizes, and no code reads a field of
 * them, so they are declared empty: their size is not known here, and a layout that holds one by
 * value without a Size (JobCostInfo, ObjectRef) is only as large as the fields this project names.
 */
namespace CalroZo.Sdk.Native;

/// <summary>A text slot inside a game window or record (Address.Title, Integral.Caption, ...).</summary>
internal struct WndK
{
}

/// <summary>The common head of a unit record (JobCostBase, MaxPoint, UnitRecord).</summary>
internal struct UnitBase
{
}

/// <summary>A unit kind, held by value in IpcUnitKind and by pointer in UnitKindRef.</summary>
internal struct DUnitKind
{
}

/// <summary>The kind record a LoadedQuestMarker points to.</summary>
internal struct KindAssort
{
}

/// <summary>The entry a UnitKindRef points to.</summary>
internal struct UnitKindEntry
{
}
