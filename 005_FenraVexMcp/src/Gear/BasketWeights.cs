namespace FenraVex.Mcp.Gear;

/// <summary>
/// Phase-0 normalized weights. Raw priorities may be unnormalized ordinals.
/// Explicit weights are honoured verbatim; absent ones are rank-decay
/// DEFAULTS (decay^(i-1)). Normalizer per basket entry = its standalone
/// max over the candidate universe.
/// </summary>
public sealed class BasketWeights
{
    private readonly Dictionary<PriorityEntry, double> _weight;
    private readonly Dictionary<string, double> _normalizer;   // keyed by Stat target

    private BasketWeights(Dictionary<PriorityEntry, double> weight,
                          Dictionary<string, double> normalizer)
    {
        _weight = weight;
        _normalizer = normalizer;
    }

    /// <summary>
    /// Builds from the basket priorities (rank order) and, for the
    /// normalizers, the standalone maxima (possibly 0 for an unreachable
    /// stat → contributes a constant 0).
    /// </summary>
    public static BasketWeights From(
        IReadOnlyList<PriorityEntry> basket,
        double decay,
        IReadOnlyDictionary<string, double> standaloneMax)
    {
        // Keyed by reference, so two equal-looking entries keep separate weights, and a lookup
        // finds a weight only with the same instance from the basket.
        var w = new Dictionary<PriorityEntry, double>(ReferenceEqualityComparer.Instance);

        for (int i = 0; i < basket.Count; i++)
        {
            var e = basket[i];
            // The index is zero-based, so the first entry gets weight 1: with decay 0.5, the ranks
            // give 1, 0.5, 0.25.
            w[e] = e.Weight ?? Math.Pow(decay, i);   // verbatim if explicit
        }

        var norm = new Dictionary<string, double>(StringComparer.Ordinal);

        // With null maxima every normalizer reads as 0.
        if (standaloneMax != null)
        {
            // Copied into a private map, so later changes to the caller's dictionary do not change
            // these normalizers.
            foreach (var kv in standaloneMax)
            {
                norm[kv.Key] = kv.Value;
            }
        }

        return new BasketWeights(w, norm);
    }

    /// <summary>Weight of a basket entry; 0 if not part of the basket.</summary>
    public double Weight(PriorityEntry e) => _weight.TryGetValue(e, out var v) ? v : 0.0;

    /// <summary>Normalizer for a stat target; 0 for unreachable stat.</summary>
    public double Normalizer(string statTarget) =>
        _normalizer.TryGetValue(statTarget, out var v) ? v : 0.0;

    /// <summary>Sum of all weights.</summary>
    public double TotalWeight() => _weight.Values.Sum();
}
