/*
 * A mutable bag of properties for one probe run, with no behaviour of its own; other code fills
 * and reads it, and nothing here checks values or order.
 */
using System.Collections.Generic;
using Scooper;

namespace 칗;

internal class ProbeRecord
{
    public ulong Id { get; set; }
    public Scooper.Probe.ProbeInitiator Initiator { get; set; }
    /// <summary>
    /// Nullable properties like this start as null, so an unset value stays distinct from a
    /// measured zero.
    /// </summary>
    public uint? Code { get; set; }
    public double Value { get; set; }
    public double? OptionalValue { get; set; }
    public string Name { get; set; }
    public ulong OwnerId { get; set; }
    public uint? OwnerCode { get; set; }
    public 췪 Kind { get; set; }
    public 췲 State { get; set; }
    public int Count { get; set; }
    public 칝 Mode { get; set; }
    public bool Flag { get; set; }
    public double? Start { get; set; }
    public double? End { get; set; }
    public int Attempts { get; set; }
    /// <summary>
    /// The list properties have no setter and start empty, so callers add to one instance and never
    /// find them null.
    /// </summary>
    public List<칋> Entries { get; } = new();
    public double? Minimum { get; set; }
    public double? Maximum { get; set; }
    public double? Average { get; set; }
    public double? Deviation { get; set; }
    public long? Elapsed { get; set; }
    public double? Ratio { get; set; }
    public int? Index { get; set; }
    public double? Score { get; set; }
    public List<츝> Samples { get; } = new();
    public List<츨> Results { get; } = new();
    public List<칥> Items { get; } = new();
    public VerifyOutcome? Outcome { get; set; }
    public double? Confidence { get; set; }
    public 츌 Selected { get; set; }
    public int Retries { get; set; }
}
