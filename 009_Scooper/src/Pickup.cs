/*
 * Holds one pickup's identity, destination and the flags that PickupLedger's Mark methods set in
 * place and that Judge reads to reach a verdict, so the same instance is updated as signals
 * arrive.
 */
using Scooper.Assignment;

namespace Scooper;

/// <summary>
/// A pickup on a mission and the state its verdict is judged from.
/// </summary>
internal class Pickup
{
    public ulong ID { get; set; }
    public string APIName { get; set; } = string.Empty;
    public string Destination { get; set; } = string.Empty;
    public PickupDestination Dest_ { get; set; }
    public uint? GateID { get; set; }
    public long? CurrencyAmount { get; set; }
    public int? QuantityGranted { get; set; }
    public double CreditsEarned { get; set; }
    /// <summary>
    /// Judge compares this against CollectionLedger.ElapsedMs; once elapsed time reaches it, an
    /// uncollected pickup is settled as Failed, AmbiguousDestroy or Confirmed instead of staying
    /// Pending.
    /// </summary>
    public double DeadlineMs { get; set; }
    public bool UnmappedGate { get; set; }
    public GateClass Class { get; set; }

    public bool Interactable { get; set; }
    public bool Pursued { get; set; }

    public double PursueMs { get; set; }
    public ulong? SourceSelectionID { get; set; }
    public bool SourceGearClean { get; set; }
    public bool SourceInteractSeen { get; set; }

    public bool DestroyConsumed { get; set; }
    public byte? DisposalMethod { get; set; }
    public bool GearCheckArmed { get; set; }
    public bool PursueAbandoned { get; set; }
    public bool AltResolutionSeen { get; set; }
}
