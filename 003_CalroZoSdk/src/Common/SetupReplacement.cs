/*
 * Holds one setup replacement entry: three uints read in the order Flags, Key, SetupDid, twelve
 * bytes in all.
 */
namespace CalroZo.Sdk.Common;

public class SetupReplacement
{
    public uint Flags { get; private set; }
    public uint Key { get; private set; }
    public uint SetupDid { get; private set; }

    internal SetupReplacement(BinaryReader br)
    {
        Flags = br.ReadUInt32();
        Key = br.ReadUInt32();
        SetupDid = br.ReadUInt32();
    }
}
