using System.IO.Compression;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Mmf;
using CalroZo.Sdk.Properties;
using DatDump;
using GameFolderStub;

namespace CalroZo.Sdk.Tests;

public class JobTests
{
    [Fact]
    public void GameFolder_ReadsTheDefinitionsAndAnItemsProperties()
    {
        IPropertyMaster master = PropertyMasterFactory.GetPropertyMaster(Game.Folder);

        IPropertyCollection item = master.GetPropertyCollection(GameFolder.Item);

        Assert.Equal("Longsword of Testing", item.Name);
        Assert.Equal(2, item.GetInt32PropertyValue(GameFolder.Dice));
        Assert.Equal(6, item.GetInt32PropertyValue(GameFolder.Sides));
        Assert.Equal(7.5f, item.GetFloatPropertyValue(GameFolder.Weight));
        Assert.Equal("MainHandWeaponDamageNumberDice", master.GetSafePropertyName(GameFolder.Dice));
    }

    [Fact]
    public void PropertyJson_WritesEachPropertyThroughItsTypedInterface()
    {
        IPropertyCollection item = PropertyMasterFactory.GetPropertyMaster(Game.Folder).GetPropertyCollection(GameFolder.Item);
        var options = new System.Text.Json.JsonSerializerOptions();
        options.Converters.Add(new ConverterFactory());

        string json = System.Text.Json.JsonSerializer.Serialize(item.Properties, options);

        Assert.Contains($"{{\"id\":{GameFolder.Dice},\"name\":\"MainHandWeaponDamageNumberDice\",\"value\":2}}", json);
        Assert.Contains("\"value\":7.5", json);
    }

    [Fact]
    public void ImageExport_TurnsDxtAndRgbaIconsIntoPng()
    {
        IImageExporter exporter = ExporterFactory.GetImageExporter(Game.Folder);

        byte[] png = exporter.GetPngImageBytes(GameFolder.DxtIcon);
        var (width, height, pixels) = DecodePng(png);
        Assert.Equal((4, 4), (width, height));
        Assert.Equal(new byte[] { 255, 0, 0, 255 }, pixels[..4]);

        var rgba = exporter.GetRgbaPixels(GameFolder.RgbaIcon);
        Assert.Equal(new byte[] { 0, 255, 0, 255, 0, 0, 255, 128 }, rgba.Pixels);
    }

    [Fact]
    public void SoundsMapNotesSetBonusesAndNames_ComeFromTheArchives()
    {
        var sounds = new SoundCollection(Game.Folder);
        byte[] wave = sounds.GetSoundData(GameFolder.Sound, out string extension);
        Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wave, 0, 4));
        Assert.Equal(f.bs.콝켅(), extension);

        var notes = MapNoteCollection.GetMapNotesForArea(Game.Folder, GameFolder.Area);
        var note = Assert.Single(notes);
        Assert.Equal("Tavern of the Test", note.Text);
        Assert.Equal(10, note.MapNotes.GetInt32PropertyValue(GameFolder.NoteLevel));
        Assert.Equal((byte)0x20, note.Position.LandblockX);

        var sets = SetMaster.CreateSetMaster(PropertyMasterFactory.GetPropertyMaster(Game.Folder)).Sets;
        Assert.Equal("Tester's Regalia", sets[7].Name);
    }

    [Fact]
    public void Keymap_MapsActionsToHotkeysAndBack()
    {
        string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        string previous = Environment.CurrentDirectory;
        string written = null;
        if (documents == string.Empty)
            Environment.CurrentDirectory = Game.Folder;
        else
        {
            written = Path.Combine(documents, GameFolder.KeymapFolder);
            Directory.CreateDirectory(written);
            File.Copy(Path.Combine(Game.Folder, GameFolder.KeymapFolder, GameFolder.KeymapFile), Path.Combine(written, GameFolder.KeymapFile), true);
        }

        try
        {
            IKeymap keymap = KeymapLoader.LoadKeymap(GameId.Ddo);

            var inventory = keymap.GetHotkey("ToggleInventory");
            Assert.Equal(0x49, inventory.Key);
            Assert.False(inventory.Shift);
            var target = keymap.GetHotkey("SelectNearestEnemy");
            Assert.Equal(0x09, target.Key);
            Assert.True(target.Shift);
            Assert.True(keymap.GetHotkey("QuickSave").Control);
            Assert.Equal("SelectNearestEnemy", keymap.GetAction(target));
            Assert.Null(keymap.GetHotkey("NoSuchAction"));
            // The main Enter key's virtual key goes back to the main Enter key's scan code.
            Assert.Equal(0x1Cu, KeymapLoader.VkeyCodeToScanCode(KeymapLoader.ScanCodeToVkeyCode(0x1C)));

            // An empty file, as while the game rewrites it, loads as an empty keymap.
            File.WriteAllText(Path.Combine(written ?? GameFolder.KeymapFolder, GameFolder.KeymapFile), "");
            var empty = Task.Run(() => KeymapLoader.LoadKeymap(GameId.Ddo));
            Assert.True(empty.Wait(5000));
            Assert.Null(empty.Result.GetHotkey("ToggleInventory"));
        }
        finally
        {
            Environment.CurrentDirectory = previous;
            if (written != null)
                Directory.Delete(written, true);
        }
    }

    [Fact]
    public void Landblock_IsFoundByRegionAndCoordinates()
    {
        Assert.Equal(GameFolder.Landblock, Landblock.GetLandblock(Game.Folder, 1, 0xA5, 0xD1).Info.Did);
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct Follower
    {
        public int Level;
        public float X;
    }

    [Fact]
    public void SharedMemory_PassesDataBetweenChannels()
    {
        string name = "sdk-test-" + Guid.NewGuid().ToString("N");
        using (var leader = new ArrayMmf<Follower>(name, 11, 4))
        using (var follower = new ArrayMmf<Follower>(name, 22, 4))
        {
            leader.Write(new Follower { Level = 30, X = 1.5f });
            follower.Write(new Follower { Level = 12, X = -2f });

            Assert.Equal(new long[] { 11, 22 }, follower.GetKeys());
            Assert.Equal(30, follower.Read(11).Value.Level);
            Assert.Equal(-2f, leader.Read(22).Value.X);
        }

        using (var writer = new ObjectMmf<Dictionary<string, int>>(name + ".obj"))
        using (var reader = new ObjectMmf<Dictionary<string, int>>(name + ".obj"))
        {
            writer.Write(new Dictionary<string, int> { ["lead"] = 1 });
            Assert.Equal(1, reader.Read()["lead"]);
        }

        // The Linux maps are files named after the channel; remove this run's.
        string folder = Directory.Exists("/dev/shm") ? "/dev/shm" : Path.GetTempPath();
        foreach (string file in Directory.GetFiles(folder, name + "*"))
            File.Delete(file);
    }

    [Fact]
    public void ScriptGraph_FindsAScriptAndWalksTheBranchTheSelectedValuePicks()
    {
        IPropertyMaster master = PropertyMasterFactory.GetPropertyMaster(Game.Folder);
        var dat = CalroZo.Sdk.Dat.DatFactory.LoadDatFile(Path.Combine(Game.Folder, GameFolder.PropertyDat));

        List<ScriptNode> script = ScriptGraph.FindScript(dat, master, GameFolder.ScriptTable, GameFolder.FxKey);

        Assert.Equal(15, Assert.Single(script).TypeId);
        uint? Scale(uint? selected) => ScriptGraph.ReadUInt(Assert.Single(ScriptGraph.Collect(script, id => id == GameFolder.SelectValue ? selected : null)), GameFolder.PlayScale);
        Assert.Equal(70u, Scale(7));
        Assert.Equal(10u, Scale(8));
    }

    internal static (int Width, int Height, byte[] Pixels) DecodePng(byte[] png)
    {
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, png[..4]);
        int width = 0, height = 0;
        using var idat = new MemoryStream();
        for (int at = 8; at < png.Length;)
        {
            int length = png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
            string type = System.Text.Encoding.ASCII.GetString(png, at + 4, 4);
            if (type == "IHDR")
            {
                width = png[at + 8] << 24 | png[at + 9] << 16 | png[at + 10] << 8 | png[at + 11];
                height = png[at + 12] << 24 | png[at + 13] << 16 | png[at + 14] << 8 | png[at + 15];
            }
            if (type == "IDAT")
                idat.Write(png, at + 8, length);
            at += 12 + length;
        }
        idat.Position = 0;
        using var raw = new MemoryStream();
        using (var zlib = new ZLibStream(idat, CompressionMode.Decompress))
            zlib.CopyTo(raw);
        byte[] rows = raw.ToArray();
        var pixels = new byte[width * height * 4];
        for (int y = 0; y < height; y++)
            Array.Copy(rows, y * (width * 4 + 1) + 1, pixels, y * width * 4, width * 4);
        return (width, height, pixels);
    }
}
