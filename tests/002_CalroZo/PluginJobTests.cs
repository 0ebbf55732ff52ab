// One test per job of the plugin, driven through MapsterPlugin as the host drives it.
using System.Numerics;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using GameFolderStub;
using Newtonsoft.Json.Linq;

namespace CalroZo.Mapster.Tests;

public class PluginJobTests
{
    private const ulong FriendId = 0x5000000002;

    [Fact]
    public void MapShow_OpensTheMap_WhichFollowsThePlayerAndParty()
    {
        using var h = new Harness();
        var friend = new FakeMember { Id = FriendId, Name = "Friend", Where = new FakeLocation(3, 2, new Vector3(30f, 40f, 5f)) };
        h.Game.PartyMembers.Members.Add(friend);
        h.Start();

        h.Chat(" Show ");
        Assert.True(h.Controller.IsMapOpen);
        h.FramesUntil(() => h.Map.InWorld && h.Map.Markers.Any(m => m.Id == FriendId));
        Assert.Equal(new Vector3(20f, 40f, 5f), h.Map.Position);
        Assert.Equal(EntityKind.PartyMember, h.Map.Markers.Single(m => m.Id == FriendId).Kind);

        h.Game.Character.Where = new FakeLocation(3, 2, new Vector3(26f, 44f, 5f));
        friend.Where = new FakeLocation(4, 2, new Vector3(1f, 2f, 5f));
        h.FramesUntil(() => h.Map.Position == new Vector3(26f, 44f, 5f)
            && h.Map.Markers.Any(m => m.Id == FriendId && m.LandblockX == 4 && m.Position == new Vector3(1f, 2f, 5f)));
    }

    [Fact]
    public void AChestInView_IsAMarkerOnTheMap_NamedFromItsWeenie()
    {
        using var h = new Harness();
        const ulong chestId = 0x0300000000000010;
        h.Game.Master = PropertyMasterFactory.GetPropertyMaster(Game.Folder);
        h.Game.Folder = Game.Folder;
        h.Game.Others.Add(new FakeEntity { InstanceId = chestId, WeenieId = GameFolder.ChestWeenie, State = EntityState.Aware, Where = new FakeLocation(3, 2, new Vector3(35f, 42f, 5f)) });
        h.Start();

        h.Chat("show");
        h.FramesUntil(() => h.Map.Markers.Any(m => m.Id == chestId));

        MarkerRecord chest = h.Map.Markers.Single(m => m.Id == chestId);
        Assert.Equal(EntityKind.Chest, chest.Kind);
        Assert.Equal("Chest of Trials", chest.Label);
        Assert.Equal((3, 2, new Vector3(35f, 42f, 5f)), (chest.LandblockX, chest.LandblockY, chest.Position));
    }

    [Fact]
    public void MapCommand_WithoutShow_PrintsAHintOrEchoesTheUnknownWord()
    {
        using var h = new Harness();
        h.Start();

        h.Chat("");
        h.Chat("foo");

        Assert.Equal(new[] { "[Mapster] Try /map show.", "[Mapster] Unknown command 'foo'. Try /map show." }, h.Game.Printed);
        Assert.False(h.Controller.IsMapOpen);
    }

    [Fact]
    public void Hotkey_CapturedInTheSettings_IsSavedAndTogglesTheMapAfterARestart()
    {
        using var h = new Harness();
        h.Start();
        Harness.Field(typeof(MapsterPlugin), "_hotkeyCapture").SetValue(h.Plugin, HotkeyCapture.OpenMap);

        h.Key(16);
        h.Key(0x4D, control: true);

        var saved = JObject.Parse(File.ReadAllText(Path.Combine(h.Folder, "MapsterConfig.json")));
        Assert.Equal(0x4D, (int)saved["OpenMapHotkey"]["k"]);
        Assert.True((bool)saved["OpenMapHotkey"]["c"]);

        h.Restart();
        h.Key(0x4D);
        Assert.False(h.Controller.IsMapOpen);
        h.Key(0x4D, control: true);
        Assert.True(h.Controller.IsMapOpen);
        h.Key(0x4D, control: true);
        Assert.False(h.Controller.IsMapOpen);
    }

    [Fact]
    public void HotkeyCapture_EscapeCancels_AndTheOldBindingStays()
    {
        using var h = new Harness();
        File.WriteAllText(Path.Combine(h.Folder, "MapsterConfig.json"), "{\"OpenMapHotkey\":{\"k\":77}}");
        h.Start();
        Harness.Field(typeof(MapsterPlugin), "_hotkeyCapture").SetValue(h.Plugin, HotkeyCapture.OpenMap);

        h.Key(27);
        Assert.Equal(HotkeyCapture.None, Harness.Field(typeof(MapsterPlugin), "_hotkeyCapture").GetValue(h.Plugin));
        h.Key(77);
        Assert.True(h.Controller.IsMapOpen);
    }

    [Fact]
    public void Walking_RecordsAPath_SavedUnderTheAreaFolder_AndReadBackAfterARestart()
    {
        using var h = new Harness();
        File.WriteAllText(Path.Combine(h.Folder, "MapsterConfig.json"), "{\"RecordPathHotkey\":{\"k\":116},\"PausePathHotkey\":{\"k\":117}}");
        h.Start();
        h.FramesUntil(() => h.Controller.CanStartRecording(out _));

        h.Key(116);
        h.FramesUntil(() => h.Controller.IsRecording);
        for (int step = 1; step <= 6; step++)
        {
            h.Game.Character.Where = new FakeLocation(3, 2, new Vector3(20f + 2f * step, 40f, 5f));
            h.Plugin.ClientFrameStep();
        }
        h.Key(117);
        h.Game.Character.Where = new FakeLocation(3, 2, new Vector3(60f, 40f, 5f));
        h.Plugin.ClientFrameStep();
        Assert.True(h.Controller.IsPaused);
        Assert.Equal(7, h.Controller.RecordedPointCount);
        h.Key(116);
        h.FramesUntil(() => !h.Controller.IsRecording);

        string file = Path.Combine(h.Folder, "paths", "0x79000010", "Default.path");
        Assert.Equal(7, File.ReadAllLines(file).Length);

        h.Restart();
        h.FramesUntil(() =>
        {
            h.Controller.RefreshSavedPaths();
            return h.Controller.SavedPaths.Entries.Any(e => e.File == "Default");
        });
        VisiblePath path = h.Controller.SavedPaths.WorldPaths.Single();
        Assert.Equal(new Vector3(160f * 3 + 32f, 160f * 2 + 40f, 5f), path.Points[^1]);
    }

    [Fact]
    public void Settings_ChangedInTheWindow_PersistAcrossARestart()
    {
        using var h = new Harness();
        File.WriteAllText(Path.Combine(h.Folder, "MapsterConfig.json"), "{\"DrawPathInWorld\":true,\"PathTubeSides\":7}");
        h.Start();
        h.Plugin.ClientFrameStep();

        h.Controller.SetTopmost(true);
        h.Controller.SetRecordInTown(true);
        h.Controller.SetUseChineseNames(true);

        var perCharacter = JObject.Parse(File.ReadAllText(Path.Combine(h.Folder, "Mapster.sub1.json")));
        Assert.True((bool)perCharacter["DrawPathInWorld"]);
        Assert.Equal(7, (int)perCharacter["PathTubeSides"]);

        h.Restart();
        Assert.True(h.Controller.IsTopmost);
        Assert.True(h.Controller.RecordInTown);
        Assert.True(h.Controller.UseChineseNames);
    }
}
