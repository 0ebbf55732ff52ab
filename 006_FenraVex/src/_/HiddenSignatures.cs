/*
 * The hidden-string accessor of the client's code signatures that SignatureScanner looks for.
 * Nothing is decoded here; each entry returns an opaque key, its own member name with the entry's
 * index.
 */
namespace 줅;

internal static class 죐
{
    internal static string 줅(int index, string fallback) => nameof(줅) + index;
}
