using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading;
using AutoFollow.UI;
using CalroZo.Sdk.Windows;
using log4net;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoFollow.Tests
{
    public class PluginTests
    {
        private const ulong LeaderId = 0x0200000000001001;
        private const uint PartyInviteDialog = 268438136u;
        private static int nextId = 0x100;

        /// <summary>The host configures log4net; the tests stand in for that.</summary>
        public static void ConfigureLogging() => ((Hierarchy)LogManager.GetRepository(typeof(AAF).Assembly)).Configured = true;

        private static ulong NewPlayerId() => 0x0200000000000000UL + (ulong)Interlocked.Increment(ref nextId);

        private static string NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "aaf-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts AAF as the host does and runs frames until the character's settings are loaded.</summary>
        private static AAF Start(TestClient client, string dir)
        {
            ConfigureLogging();
            Following.Session().Reset();
            Following.Session().TargetInstanceId = null;
            var plugin = new AAF();
            plugin.Initialize(client.Game, client.Events, dir);
            Frames(plugin, 2);
            // Messages written before this test belong to earlier tests.
            while (FollowerBroadcast.Next() != null) { }
            return plugin;
        }

        private static void Frames(AAF plugin, int count)
        {
            for (int i = 0; i < count; i++)
            {
                plugin.ClientFrameStep();
                Thread.Sleep(20);
            }
        }

        private static bool FramesUntil(AAF plugin, Func<bool> condition, int seconds = 10)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < until)
            {
                if (condition())
                    return true;
                Frames(plugin, 1);
            }
            return condition();
        }

        [Fact]
        public void FollowerCopiesTheLeaderRunningInAnotherProcess()
        {
            string dir = NewFolder();
            var follower = new TestClient(NewPlayerId(), Vector3.Zero) { Selected = LeaderId };
            follower.UiElements[PartyInviteDialog] = new RECT { Left = 0, Top = 0, Right = 300, Bottom = 150 };
            follower.AddHotbarSlot(bar: 0, slot: 2, referenceDid: 0x70001234, iconId: 0x06001234);
            var plugin = Start(follower, dir);

            var testAssembly = typeof(PluginTests).Assembly.Location;
            using var leader = Process.Start(new ProcessStartInfo("dotnet", $"exec \"{testAssembly}\" leader \"{NewFolder()}\" {LeaderId:X}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            })!;
            try
            {
                Assert.Equal("READY", leader.StandardOutput.ReadLine());

                // The Follow hotkey on the selected leader starts following.
                AAF.Commands.FollowHotkey = new HotKeyBinding { Key = Keys.F1 };
                follower.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F1));
                Assert.Equal(LeaderId, Following.TargetId());

                // The leader stands 20 units east; the follower runs toward it.
                Assert.True(FramesUntil(plugin, () => follower.GameFake.Props.GetValueOrDefault("RunningForward") is true), "the follower never started moving");
                Assert.Equal(FollowerState.Following, FollowController.Instance.State());

                // Once within the follow distance it stops.
                follower.MoveTo(new Vector3(19f, 0f, 0f));
                Assert.True(FramesUntil(plugin, () => follower.GameFake.Props.GetValueOrDefault("RunningForward") is false), "the follower never stopped");

                // The leader's selection reaches the follower.
                const ulong target = 0x0700000000000077;
                leader.StandardInput.WriteLine($"select {target:X}");
                Assert.Equal("SELECTED", leader.StandardOutput.ReadLine());
                Assert.True(FramesUntil(plugin, () => follower.GameFake.Called($"SelectObject({target})")), "the selection never arrived");

                // The leader lists the follower.
                Assert.True(FramesUntil(plugin, () =>
                {
                    leader.StandardInput.WriteLine("followers");
                    return leader.StandardOutput.ReadLine()!.Contains($"0x{follower.CharacterId:X16}");
                }), "the leader never listed the follower");

                // The follower's hotbar icons reach the leader's hireling bar, and a click there plays the slot.
                Assert.True(FramesUntil(plugin, () =>
                {
                    leader.StandardInput.WriteLine($"icons {follower.CharacterId:X}");
                    return leader.StandardOutput.ReadLine() == "ICONS 1";
                }), "the leader never got the follower's hotbar icons");
                leader.StandardInput.WriteLine($"click {follower.CharacterId:X} 0 2");
                Assert.Equal("CLICKED", leader.StandardOutput.ReadLine());
                Assert.True(FramesUntil(plugin, () => follower.GameFake.Calls.ToArray().Any(c => c.StartsWith("InvokeHotbar(0,2,"))), "the slot was never played");

                // An invite from the leader's client on this computer is accepted; a stranger's is not.
                follower.EventFake.Nested("Party").Raise("OnInvitation", 0x0200000000009999UL, "Stranger");
                Assert.DoesNotContain(follower.GameFake.Calls, c => c.StartsWith("SendUiEvent"));
                follower.EventFake.Nested("Party").Raise("OnInvitation", LeaderId, "Leader");
                Assert.Contains(follower.GameFake.Calls, c => c.StartsWith($"SendUiEvent({PartyInviteDialog},"));
            }
            finally
            {
                leader.StandardInput.WriteLine("exit");
                if (!leader.WaitForExit(10000))
                    leader.Kill();
            }
        }

        [Fact]
        public void SettingsHotkeysAndBarLocationsPersist()
        {
            string dir = NewFolder();
            var client = new TestClient(NewPlayerId(), Vector3.Zero);
            var plugin = Start(client, dir);
            Assert.True(File.Exists(Path.Combine(dir, "HotKeys.json")));

            AAF.CharacterSettings().AcceptQuestShares = false;
            AAF.SaveCharacterSettings();
            var settingsFile = Path.Combine(dir, "FollowingConfigs", $"0x{client.CharacterId:X16}.json");
            Assert.False(JObject.Parse(File.ReadAllText(settingsFile))["AcceptQuestShares"]!.Value<bool>());

            // The Set button starts a capture; the next non-modifier key becomes the hotkey and is saved.
            UIRenderer.CapturingHotkey = HotkeyAction.AllStop;
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.ControlKey, control: true));
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F5, control: true));
            Assert.Equal(HotkeyAction.None, UIRenderer.CapturingHotkey);
            var hotkey = JObject.Parse(File.ReadAllText(Path.Combine(dir, "HotKeys.json")))["AllStopHotkey"]!;
            Assert.Equal((int)Keys.F5, hotkey["k"]!.Value<int>());
            Assert.True(hotkey["c"]!.Value<bool>());

            BarLocationConfig.SaveBarLocation(client.CharacterId!.Value, 42, new System.Drawing.Point(7, 9), false);
            Assert.True(File.Exists(Path.Combine(dir, "hirelingBarLocations.json")));
            Assert.Equal(new System.Drawing.Point(7, 9), BarLocationConfig.GetBarLocation(client.CharacterId.Value, 42).Location);

            // After a logout and a new login the saved settings come back.
            var id = client.CharacterId;
            client.CharacterId = null;
            Frames(plugin, 1);
            Assert.Null(AAF.CharacterSettings());
            client.CharacterId = id;
            Frames(plugin, 1);
            Assert.False(AAF.CharacterSettings().AcceptQuestShares);
        }

        [Fact]
        public void LeaderHotkeysSendTheirCommands()
        {
            var client = new TestClient(NewPlayerId(), Vector3.Zero);
            var plugin = Start(client, NewFolder());
            var hotkeys = AAF.Commands;
            hotkeys.AllStopHotkey = new HotKeyBinding { Key = Keys.F6 };
            hotkeys.PassOneItemHotkey = new HotKeyBinding { Key = Keys.F7, Shift = true };
            hotkeys.FollowMeNowHotkey = new HotKeyBinding { Key = Keys.F8 };
            hotkeys.FollowDistanceFarHotkey = new HotKeyBinding { Key = Keys.F9 };

            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F6));
            var sent = FollowerBroadcast.Next();
            Assert.Equal(FollowerCommand.AllStop, sent?.Command());
            Assert.Equal(client.CharacterId, sent?.Sender());

            // Pass One Item needs the item selected; without Shift the binding does not match.
            client.Selected = 0x0700000000000055;
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F7));
            Assert.Null(FollowerBroadcast.Next());
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F7, shift: true));
            sent = FollowerBroadcast.Next();
            Assert.Equal(FollowerCommand.PassOneItem, sent?.Command());
            Assert.Equal(0x0700000000000055UL, sent?.Arg1());
            Assert.Equal(client.CharacterId, sent?.Arg2());

            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F8));
            Assert.Equal(FollowerCommand.FollowMe, FollowerBroadcast.Next()?.Command());

            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F9));
            Assert.Equal(AAF.Character.PresetFar, AAF.Character.FollowDistance);

            // Ctrl + use sends the used object to the followers; without Ctrl nothing is sent.
            const uint useInput = 0x10000125;
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.ControlKey, control: true));
            client.EventFake.Raise("OnUserInput", useInput, 0x0700000000000066UL);
            sent = FollowerBroadcast.Next();
            Assert.Equal(FollowerCommand.UseObject, sent?.Command());
            Assert.Equal(0x0700000000000066UL, sent?.Arg1());
            client.EventFake.Raise("KeyUp", TestClient.Key((int)Keys.ControlKey));
            client.EventFake.Raise("OnUserInput", useInput, 0x0700000000000066UL);
            Assert.Null(FollowerBroadcast.Next());

            // A trigger from the trigger editor plays the follower's hotbar slot.
            const ulong followerId = 0x0200000000000F0F;
            AAF.Character.Followers.Add(new FollowerEntry
            {
                CharacterId = followerId,
                Hotbars = [new HotbarMapping { Index = 3, Slots = [new SlotMapping { Index = 4, Bindings = [new SlotBinding { Key = new HotKeyBinding { Key = Keys.F10 } }] }] }]
            });
            TriggerSync.Publish();
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F10));
            sent = FollowerBroadcast.Next();
            Assert.Equal(FollowerCommand.UseShortcut, sent?.Command());
            Assert.Equal((followerId, 3UL, 4UL), (sent.Value.Target(), sent.Value.Arg1(), sent.Value.Arg2()));

            // The Follow hotkey only follows a player.
            hotkeys.FollowHotkey = new HotKeyBinding { Key = Keys.F1 };
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F1));
            Assert.Equal(0UL, Following.TargetId());
            client.Selected = LeaderId;
            client.EventFake.Raise("KeyDown", TestClient.Key((int)Keys.F1));
            Assert.Equal(LeaderId, Following.TargetId());
            Assert.Equal(FollowState.Following, Following.Session().State);
        }

        [Fact]
        public void FollowStateMachineStopsWhenPausedOrLost()
        {
            var client = new TestClient(NewPlayerId(), Vector3.Zero);
            var plugin = Start(client, NewFolder());
            var idle = plugin.ToolbarImage;

            // No leader snapshot on this computer: lost, no movement, red icon.
            Following.Follow(NewPlayerId());
            Frames(plugin, 3);
            Assert.Equal(FollowerState.Lost, FollowController.Instance.State());
            Assert.True(FollowController.Instance.IsLost());
            Assert.Equal(MoveKeys.None, FollowController.Instance.Keys());
            var lostIcon = plugin.ToolbarImage;
            Assert.NotSame(idle, lostIcon);

            // Paused (held): stopped, and the leader's selection is not mirrored.
            Following.Session().Pause();
            Frames(plugin, 2);
            Assert.Equal(FollowerState.Stopped, FollowController.Instance.State());
            Assert.True(Following.Controller().IsHeld());
            Assert.NotSame(lostIcon, plugin.ToolbarImage);
            CommandReceiver.Dispatch(new CommandMessage(Following.TargetId(), 0, FollowerCommand.Select, 0x0700000000000001, 0, 0));
            Assert.False(client.GameFake.Called("SelectObject(504403158265495553)"));
            // Resume is allowed from paused only; Stop ends following and restores the idle icon.
            Following.Controller().Resume();
            Assert.Equal(FollowState.Following, Following.Session().State);
            Following.Controller().Stop();
            Frames(plugin, 2);
            Assert.False(FollowGlue.IsEnabled());
            Assert.Same(idle, plugin.ToolbarImage);
        }

        [Fact]
        public void CommandBusDispatchesOnlyTheLeadersCommandsForThisFollower()
        {
            var client = new TestClient(NewPlayerId(), Vector3.Zero);
            var plugin = Start(client, NewFolder());
            ulong me = client.CharacterId!.Value;

            // A command from someone other than the leader is dropped.
            Following.Follow(LeaderId);
            FollowerBroadcast.Send(FollowerCommand.Select, 0x0700000000000011, 0, 0);
            CommandReceiver.Poll();
            Assert.False(client.GameFake.Called($"SelectObject({0x0700000000000011UL})"));

            // This client leads itself here, so its own sends count as the leader's.
            Following.Follow(me);
            FollowerBroadcast.SendTo(0x0200000000777777, FollowerCommand.Select, 0x0700000000000012, 0, 0);
            FollowerBroadcast.SendTo(me, FollowerCommand.Select, 0x0700000000000013, 0, 0);
            FollowerBroadcast.Send(FollowerCommand.Pause, 0, 0, 0);
            CommandReceiver.Poll();
            Assert.False(client.GameFake.Called($"SelectObject({0x0700000000000012UL})"));
            Assert.True(client.GameFake.Called($"SelectObject({0x0700000000000013UL})"));
            Assert.Equal(FollowState.Paused, Following.Session().State);

            FollowerBroadcast.Send(FollowerCommand.Resume, 0, 0, 0);
            FollowerBroadcast.Send(FollowerCommand.StopFollowing, 0, 0, 0);
            CommandReceiver.Poll();
            Assert.Equal(FollowState.Stopped, Following.Session().State);
        }

        [Fact]
        public void FollowMeFromAnotherLeaderIsTaken_ItsOtherCommandsAreNot()
        {
            var client = new TestClient(NewPlayerId(), Vector3.Zero);
            Start(client, NewFolder());
            ulong me = client.CharacterId!.Value;

            // The leader's client (another character on this computer) sends; this one follows nobody.
            client.CharacterId = LeaderId;
            FollowerBroadcast.Send(FollowerCommand.Select, 0x0700000000000021, 0, 0);
            FollowerBroadcast.Send(FollowerCommand.FollowMe, 0, 0, 0);
            client.CharacterId = me;
            CommandReceiver.Poll();
            Assert.Equal(LeaderId, Following.TargetId());
            Assert.False(client.GameFake.Called($"SelectObject({0x0700000000000021UL})"));

            // Its own FollowMe, which this client reads off the bus too, is not taken.
            FollowerBroadcast.Send(FollowerCommand.FollowMe, 0, 0, 0);
            CommandReceiver.Poll();
            Assert.Equal(LeaderId, Following.TargetId());
        }
    }
}
