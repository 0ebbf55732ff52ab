using CalroZo.Sdk.Common;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;
using GameFolderStub;

namespace CalroZo.Sdk.Tests;

public class ReaderErrorTests
{
    [Fact]
    public void TruncatedArchive_FailsToOpen()
    {
        string path = Path.Combine(Path.GetTempPath(), "sdk-bad-" + Guid.NewGuid().ToString("N") + ".dat");
        File.WriteAllBytes(path, File.ReadAllBytes(Path.Combine(Game.Folder, GameFolder.PropertyDat))[..0x300]);
        try
        {
            // The root node reaches past the end, so no directory is read.
            Assert.Throws<NullReferenceException>(() => DatFactory.LoadDatFile(path));
            Assert.Throws<FileNotFoundException>(() => DatFactory.LoadDatFile(path + ".missing"));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void BrokenBlockChain_IsRefused()
    {
        string path = Path.Combine(Path.GetTempPath(), "sdk-chain-" + Guid.NewGuid().ToString("N") + ".dat");
        byte[] bytes = File.ReadAllBytes(Path.Combine(Game.Folder, GameFolder.PropertyDat));
        // The item record is the third entry of the root node and is stored as a two-block chain;
        // a link shorter than its own 8-byte prefix is refused.
        int entry = 0x200 + 8 + 62 * 8 + 4 + 2 * 32;
        Assert.Equal(GameFolder.Item, BitConverter.ToUInt32(bytes, entry + 4));
        int firstBlock = (int)BitConverter.ToUInt32(bytes, entry + 8);
        BitConverter.GetBytes(4u).CopyTo(bytes, firstBlock);
        File.WriteAllBytes(path, bytes);
        try
        {
            IDatFile dat = DatFactory.LoadDatFile(path);
            Assert.Throws<InvalidDataException>(() => dat.GetFileContents(GameFolder.Item));
            Assert.NotNull(dat.GetFileContents(GameFolder.StringTable));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void MissingRecords_GiveNull()
    {
        IDatFile dat = DatFactory.LoadDatFile(Path.Combine(Game.Folder, GameFolder.PropertyDat));
        Assert.True(dat.HasFile(GameFolder.Item));
        Assert.Null(dat.GetFileContents(0x79000099));
        Assert.Equal(new List<uint> { GameFolder.Item, GameFolder.MysteryItem, GameFolder.SetCollection }, dat.FilterFileIdMasks(0x79000000).OrderBy(x => x).ToList());

        IPropertyMaster master = PropertyMasterFactory.GetPropertyMaster(Game.Folder);
        Assert.Null(master.GetString(99, GameFolder.StringTable));
        Assert.Null(master.CreateInstance(0x12345678));
        Assert.Null(master.GetPropertyCollection(0x79000099).Properties);
        Assert.Null(master.GetPropertyCollection(0x12000001));

        Assert.Null(ExporterFactory.GetImageExporter(Game.Folder).GetPngImageBytes(0x06000099));
    }

    [Fact]
    public void UnknownPropertyType_StopsTheCollection()
    {
        IPropertyMaster master = PropertyMasterFactory.GetPropertyMaster(Game.Folder);

        Assert.Throws<ArgumentNullException>(() => master.GetPropertyCollection(GameFolder.MysteryItem));
    }

    [Fact]
    public void FolderWithoutGameFiles_IsRefused()
    {
        string folder = Path.Combine(Path.GetTempPath(), "sdk-empty-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            Assert.Throws<ArgumentException>(() => PropertyMasterFactory.GetPropertyMaster(folder));
            File.Copy(Path.Combine(Game.Folder, GameFolder.PropertyDat), Path.Combine(folder, GameFolder.PropertyDat));
            // The archive alone, without the game's marker file, names no game.
            Assert.Throws<ArgumentException>(() => PropertyMasterFactory.GetPropertyMaster(folder));
            Assert.Throws<ArgumentException>(() => ExporterFactory.GetImageExporter(folder));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void KeymapOfAGameWithoutOne_IsNotFound()
    {
        Assert.Throws<FileNotFoundException>(() => KeymapLoader.LoadKeymap(GameId.LOTRO));
    }
}
