/*
 * One inspected pickup as InspectTally records it: what the item was and how its verification
 * ended.
 */
namespace Scooper.Core;

internal sealed class InspectPoke
{
    public PokeResult? Result { get; init; }
    public bool Landed { get; init; }
    public string? Transition { get; init; }
    public IReadOnlyList<string> EvidenceTags { get; init; } = [];
    public bool? VerdictAgrees { get; init; }
}

internal sealed class PokeResult
{
    public string? WeenieType { get; init; }
    public string? GateClass { get; init; }
    public string? Destination { get; init; }
    public string? ItemName { get; init; }
}
