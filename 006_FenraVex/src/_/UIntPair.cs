/*
 * Immutable pair of two uint values, set once by the constructor and read back through First and
 * Second.
 */
namespace 줅;

internal readonly struct UIntPair
{
    private readonly uint first;
    private readonly uint second;

    public UIntPair(uint in_first, uint in_second) { first = in_first; second = in_second; }

    [System.Runtime.CompilerServices.SpecialName]
    public uint First() => first;
    [System.Runtime.CompilerServices.SpecialName]
    public uint Second() => second;
}
