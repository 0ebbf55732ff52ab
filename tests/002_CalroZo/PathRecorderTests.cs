// The path recorder's rules and the path files it writes and the store reads.
using System.Numerics;

namespace CalroZo.Mapster.Tests;

public class PathRecorderTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("mapster-paths-").FullName;
    private readonly List<string> written = new();

    private PathRecorder NewRecorder(bool overwrite = false)
    {
        var recorder = new PathRecorder(folder, null, overwrite, null, written.Add, area => area == 5 ? "Cellar: North / Wing" : null);
        recorder.SetArea(5, false);
        return recorder;
    }

    public void Dispose() => Directory.Delete(folder, true);

    [Fact]
    public void Recording_SkipsShortStepsAndPausedWalking_AndSavesOnStop()
    {
        PathRecorder recorder = NewRecorder();
        Assert.True(recorder.Start("my walk", Vector3.Zero));
        Assert.False(recorder.Start("again", Vector3.Zero));
        recorder.AddPoint(new Vector3(0.5f, 0f, 0f));
        recorder.AddPoint(new Vector3(2f, 0f, 0f));
        recorder.IsPaused = true;
        recorder.AddPoint(new Vector3(9f, 0f, 0f));
        recorder.IsPaused = false;
        recorder.AddPoint(new Vector3(4f, 0f, 0f));
        recorder.Stop();

        Assert.Equal(new[] { "my_walk" }, written);
        string file = Path.Combine(folder, "paths", "Cellar_North__Wing", "my_walk.path");
        Assert.Equal(new[] { Vector3.Zero, new Vector3(2f, 0f, 0f), new Vector3(4f, 0f, 0f) }, PathFiles.Read(file));
    }

    [Fact]
    public void APathOfOnePoint_IsNotSaved()
    {
        PathRecorder recorder = NewRecorder();
        recorder.Start("", Vector3.Zero);
        recorder.Stop();

        Assert.Empty(written);
        Assert.False(recorder.HasPath);
    }

    [Fact]
    public void ANameInUse_GetsAFreeName_UnlessOverwriting()
    {
        PathRecorder recorder = NewRecorder();
        recorder.Start("", Vector3.Zero);
        recorder.AddPoint(Vector3.One * 3f);
        recorder.Stop();

        Assert.Equal("Default_2", recorder.PreviewName(" "));
        Assert.Equal("Default", NewRecorder(overwrite: true).PreviewName("Default"));
    }

    [Fact]
    public void ChangingArea_StopsAndSavesTheRecordingInTheOldAreasFolder()
    {
        PathRecorder recorder = NewRecorder();
        recorder.Start("a", Vector3.Zero);
        recorder.AddPoint(Vector3.One * 3f);
        recorder.SetArea(0x79000011, false);

        Assert.False(recorder.IsRecording);
        Assert.True(File.Exists(Path.Combine(folder, "paths", "Cellar_North__Wing", "a.path")));
        Assert.Equal(Path.Combine(folder, "paths", "0x79000011"), recorder.Folder);
    }

    [Fact]
    public void FoldersNamedByAreaId_AreRenamedToTheAreaName_WhenFree()
    {
        Directory.CreateDirectory(Path.Combine(folder, "paths", "0x00000005"));
        Directory.CreateDirectory(Path.Combine(folder, "paths", "0x00000006"));

        Assert.Equal(1, PathFiles.MigrateAreaFolders(folder, area => area == 5 ? "Cellar" : null, null));
        Assert.True(Directory.Exists(Path.Combine(folder, "paths", "Cellar")));
        Assert.True(Directory.Exists(Path.Combine(folder, "paths", "0x00000006")));
    }

    [Fact]
    public void Store_RenamesAndDeletesPathFiles_KeepingDefaultFirst()
    {
        PathRecorder recorder = NewRecorder();
        foreach (string name in new[] { "b", "Default", "a" })
        {
            recorder.Start(name, Vector3.Zero);
            recorder.AddPoint(Vector3.One * 3f);
            recorder.Stop();
        }
        var store = new PathStore();
        store.SetFolder(recorder.Folder);
        Assert.Equal(new[] { "Default", "a", "b" }, store.Entries.Select(e => e.File));

        Assert.Equal("a_2", store.Rename("b", "a"));
        Assert.True(store.Delete("Default"));

        store.SetFolder(recorder.Folder);
        Assert.Equal(new[] { "a", "a_2" }, store.Entries.Select(e => e.File));
    }

    [Fact]
    public void Store_LeavesAConfigItCannotRead_AsItIs()
    {
        PathRecorder recorder = NewRecorder();
        recorder.Start("a", Vector3.Zero);
        recorder.AddPoint(Vector3.One * 3f);
        recorder.Stop();
        string config = Path.Combine(recorder.Folder, "config.json");
        File.WriteAllText(config, "[{\"File\": \"a\", \"ShowInMap\": false,");

        new PathStore().SetFolder(recorder.Folder);
        Assert.Equal("[{\"File\": \"a\", \"ShowInMap\": false,", File.ReadAllText(config));
    }
}
