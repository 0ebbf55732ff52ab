using System.Runtime.InteropServices;

namespace CalroZo.Sdk.Data.Full;

/// <summary>The 8-byte node reference in a native PDB table entry; nothing reads its parts.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal readonly struct PDBNodeRef
{
    public readonly ulong Value;
}
