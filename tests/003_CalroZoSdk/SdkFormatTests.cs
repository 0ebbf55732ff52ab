using System.Numerics;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Mmf;
using Newtonsoft.Json;

namespace CalroZo.Sdk.Tests;

public class SdkFormatTests
{
    private class Record
    {
        [JsonConverter(typeof(HexStringConverter))]
        public long Id { get; set; }
        public string Tail { get; set; }
    }

    [Fact]
    public void HexStringConverter_ReadsBackWhatItWrote()
    {
        string json = JsonConvert.SerializeObject(new Record { Id = 0x1_0000_0002L, Tail = "end" });

        Record back = JsonConvert.DeserializeObject<Record>(json);

        Assert.Equal((0x1_0000_0002L, "end"), (back.Id, back.Tail));
        Assert.Equal("0AFF", HexStringConverter.ByteArrayToHex(new byte[] { 10, 255 }));
    }

    [Fact]
    public void ScrubString_RemovesWholeMarkupTags()
    {
        Assert.Equal("Blade of Fire", NameGenerator.ScrubString("Blade[Fda 1$] of ~~dev~~Fire$$note$$"));
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct Beacon
    {
        public int Level;
    }

    [Fact]
    public void ArrayMmf_FreedChannelHoldsNoDataForItsNextOwner()
    {
        string name = "sdk-format-" + Guid.NewGuid().ToString("N");
        using (var keeper = new ArrayMmf<Beacon>(name, 1, 4))
        {
            using (var leaver = new ArrayMmf<Beacon>(name, 2, 4))
                leaver.Write(new Beacon { Level = 30 });
            using (var newcomer = new ArrayMmf<Beacon>(name, 3, 4))
                Assert.Null(keeper.Read(3));
        }

        string folder = Directory.Exists("/dev/shm") ? "/dev/shm" : Path.GetTempPath();
        foreach (string file in Directory.GetFiles(folder, name + "*"))
            File.Delete(file);
    }

    [Fact]
    public void Position_ReadsItsVelocityAndLeavesTheNextFieldInPlace()
    {
        var stream = new MemoryStream();
        using (var w = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
        {
            w.Write((byte)(PosFlags.LandblockRaw | PosFlags.Velocity)); w.Write((byte)0x20); w.Write((byte)0x40);
            w.Write(1f); w.Write(2f); w.Write(3f); w.Write(7u);
        }
        stream.Position = 0;
        using var reader = new BinaryReader(stream);

        Assert.Equal(new Vector3(1, 2, 3), new Position(reader).Velocity);
        Assert.Equal(7u, reader.ReadUInt32());
    }

    private class HotbarSlot : IHotbarSlot
    {
        public uint ShortcutType => 0;
        public ulong ItemIid => 0;
        public uint ReferenceDid => 0;
        public uint WeaponSet => 0;
        public ushort MetamagicsOn => 0;
        public ushort MetamagicsOff => 0;
        public uint Bar { get; init; }
        public uint Slot { get; init; }
    }

    [Fact]
    public void HotbarSlot_MapsToItsShortcutKeyAction()
    {
        IHotbarSlot slot = new HotbarSlot { Bar = 0, Slot = 4 };
        Assert.Equal((uint)InputActions.SHORTCUT_BAR1_KEY5, slot.GetInputAction());
    }

    [Fact]
    public void Targa_UncompressedTrueColourReadsBackWhatTheWriterWrote()
    {
        byte[] pixels = { 1, 2, 3, 4, 5, 6, 7, 8 };
        byte[] tga = TargaUtils.ConvertTgaToBmp(ImageFormat.R8G8B8A8, 1, 2, pixels);

        Assert.Equal(pixels, TargaUtils.ConvertTgaToBmp(tga));
    }
}
