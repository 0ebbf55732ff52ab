using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using FenraVex.Shortcuts;
using Xunit;

namespace FenraVex.GameData.Tests;

/// <summary>The social trackers' listener (Shortcuts/SocialEventsListener.cs): what it is told reaches the plugins as party and friend events.</summary>
public class SocialListenerTests
{
    [Fact]
    public void TrackerNotifications_ReachThePluginsPartyAndFriendEvents()
    {
        var seen = new List<string>();
        var plugin = new SocialSubscriber();
        plugin.Events.Party.OnMemberJoined.AddHandler((id, name) => { lock (seen) seen.Add($"joined {id} {name}"); return Task.CompletedTask; });
        plugin.Events.Party.OnMemberLeft.AddHandler((id, name) => { lock (seen) seen.Add($"left {id} {name}"); return Task.CompletedTask; });
        plugin.Events.Friends.OnRemoved.AddHandler(id => { lock (seen) seen.Add($"unfriended {id}"); return Task.CompletedTask; });
        ISocialListener listener = new SocialEventsListener();

        listener.OnPartyMemberJoined(0x51, "Arden");
        listener.OnFriendRemoved(0x77);

        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            lock (seen) if (seen.Count >= 2) break;
            Thread.Sleep(5);
        }
        global::줅.EventHub.죗(plugin);
        lock (seen)
        {
            Assert.Contains("joined 81 Arden", seen);
            Assert.Contains("unfriended 119", seen);
            Assert.DoesNotContain(seen, s => s.StartsWith("left"));
        }
    }

    /// <summary>A plugin as the host registers it with the event hub.</summary>
    [CalroZo.Sdk.PluginId("6f1e2d3c-0000-4000-8000-00000000a5a5")]
    internal sealed class SocialSubscriber : CalroZo.Sdk.IPlugin
    {
        public SocialSubscriber() => Events = global::줅.EventHub.줅(this);

        public IDdoEventProvider Events { get; }
        public byte[] ToolbarImage => null;
        public void ImGui_Render() { }
        public void ClientFrameStep() { }
        public void Initialize(IDdoGameDataProvider gameData, IDdoEventProvider events, string folder) { }
        public void Dispose() { }
    }
}
