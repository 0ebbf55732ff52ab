// The hand-made game folder (stubs/gamefolder), written once for the run, with its property
// archive replaced by one that holds a chest's weenie: a type (287) and a name (284). The layouts
// are the ones stubs/gamefolder writes.
using System.Text;
using GameFolderStub;

namespace CalroZo.Mapster.Tests;

internal static class Game
{
    public const uint ChestWeenie = 0x70000010, TypeProperty = 287, NameProperty = 284;

    private static readonly Lazy<string> folder = new(() =>
    {
        string path = Path.Combine(Path.GetTempPath(), "mapster-gamefolder-" + Guid.NewGuid().ToString("N"));
        GameFolder.Write(path);
        var properties = new Dat();
        properties.Add(0x34000000, Record(w =>
        {
            var definitions = new (uint Id, string Name, uint Type)[] { (TypeProperty, "Type", 8), (NameProperty, "Name", 7) };
            w.Write(0u); w.Write(new byte[8]); w.Write((byte)0); w.Write((byte)definitions.Length);
            foreach (var d in definitions) { w.Write(d.Id); w.Write((byte)d.Name.Length); w.Write(Encoding.ASCII.GetBytes(d.Name)); }
            w.Write(new byte[2]); w.Write((byte)0); w.Write((byte)definitions.Length);
            foreach (var d in definitions)
            {
                w.Write(d.Id); w.Write(0u); w.Write(d.Type); for (int i = 0; i < 5; i++) w.Write(0u);
                w.Write(1.5f); w.Write(new byte[4]); w.Write((byte)0); w.Write((byte)0); w.Write(0u); w.Write(0u);
            }
        }), compressed: true);
        // Weenie ids 0x70xxxxxx are read from the records 0x79xxxxxx. Type 0x00010003 is a chest.
        properties.Add(ChestWeenie | 0x09000000, Record(w =>
        {
            w.Write(ChestWeenie | 0x09000000); w.Write((byte)1); w.Write((byte)2);
            w.Write(TypeProperty); w.Write(TypeProperty); w.Write(0x00010003u);
            w.Write(NameProperty); w.Write(NameProperty); w.Write(true); w.Write((byte)15); w.Write(Encoding.Unicode.GetBytes("Chest of Trials"));
        }));
        properties.Write(Path.Combine(path, GameFolder.PropertyDat));
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(path, true);
        return path;
    });

    public static string Folder => folder.Value;

    private static byte[] Record(Action<BinaryWriter> write)
    {
        using var stream = new MemoryStream();
        using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
            write(writer);
        return stream.ToArray();
    }
}
