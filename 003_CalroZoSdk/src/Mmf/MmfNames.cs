/*
 * The rest of the partial Mmf classes: the name suffixes of their maps, mutex and liveness
 * events. These are hidden strings; each is an opaque key, its own member name.
 */
namespace CalroZo.Sdk.Mmf;

public partial class ArrayMmf<T>
{
    private static readonly string suffixIndex = nameof(suffixIndex);
    private static readonly string suffixData = nameof(suffixData);
    private static readonly string suffixMutex = nameof(suffixMutex);
    private static readonly string culpInfix = nameof(culpInfix);
    private IDisposable liveness;
}

public partial class MessageBusMmf<T>
{
    private static readonly string suffixData = nameof(suffixData);
    private static readonly string suffixMutex = nameof(suffixMutex);
}

public partial class SimpleMmf<T>
{
    private static readonly string suffixData = nameof(suffixData);
    private static readonly string suffixMutex = nameof(suffixMutex);
}
