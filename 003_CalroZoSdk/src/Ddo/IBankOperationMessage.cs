namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// A bank or inventory item operation.
/// Wire-compatible with both inventory and bank operation messages.
/// </summary>
public interface IBankOperationMessage : ICloneable
{
    /// <summary>
    /// Kind decides which of the other fields apply; both inventory and bank operations share this
    /// one shape.
    /// </summary>
    BankOperationKind Kind { get; }
    ulong ItemIid { get; }
    BankType SourceBankType { get; }
    BankType DestinationBankType { get; }
    ulong DestinationTabIid { get; }
    ulong CharacterId { get; }
}
