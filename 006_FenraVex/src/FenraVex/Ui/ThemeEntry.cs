/*
 * Immutable pair of a ushort value and a name, both fixed by the internal constructor.
 */
namespace FenraVex.Ui
{
    internal sealed class ThemeEntry
    {
        internal ThemeEntry(ushort observed, string name)
        {
            Observed = observed;
            Name = name;
        }

        internal ushort Observed { get; }
        internal string Name { get; }
    }
}
