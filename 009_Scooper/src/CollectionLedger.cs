/*
 * Carries the signals gathered during one pickup's window; Judge only reads it, and a null delta
 * leaves the matching quantity check unconfirmed.
 */
namespace Scooper;

/// <summary>
/// The collection signals observed in a pickup's window, which its verdict is judged against.
/// </summary>
internal sealed class CollectionLedger
{
    public double ElapsedMs { get; set; }
    public bool CommandFailure { get; set; }
    public bool LootLanded { get; set; }
    public bool BagDrop { get; set; }
    public bool EffectMoved { get; set; }
    public bool XPGain { get; set; }
    public bool FactionGain { get; set; }
    public bool InventoryMoved { get; set; }
    public bool NoticePack { get; set; }
    public bool GearCountClosed { get; set; }
    /// <summary>
    /// Judge requires this to be strictly greater than the pickup's CurrencyAmount.
    /// </summary>
    public long? CreditDelta { get; set; }
    public int? BagGain { get; set; }
}
