using System.Collections.Generic;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using FenraVex.Messaging;
using FenraVex.Packets;
using FenraVex.State;
using Xunit;

// One plugin id (Subscriber) registers with the event hub in several classes; they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenraVex.Messages.Tests
{
    /// <summary>The host's handlers (Game/GameHandlers.cs): a record reaches its handler, the state changes and the plugin event is raised.</summary>
    public class HandlerTests
    {
        [Fact]
        public void ShortcutMessage_SetsTheHotbarSlot_AndRaisesOnHotbarChange()
        {
            var seen = new List<HotbarChangeArgs>();
            var plugin = new Subscriber();
            plugin.Events.OnHotbarChange.AddHandler(args => { lock (seen) seen.Add(args); return Task.CompletedTask; });
            byte[] message = new Body().ShortcutValue(2, 0x5000000000000077, 0x70001234, 1, 0x00030005).U32(47).Message(0x4ae, 1);

            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(message));

            ShortcutUpdate slot = ShortcutEvents.Slots[47];
            Assert.Equal(0x5000000000000077ul, slot.ItemIid);
            Assert.Equal((ushort)5, slot.MetamagicsOn);
            Assert.Equal((ushort)3, slot.MetamagicsOff);
            Subscriber.WaitFor(() => seen.Exists(args => args.Bar == 4 && args.Slot == 7), seen);
            global::줅.EventHub.죗(plugin);
        }

        [Fact]
        public void SelectionHandler_RaisesOnSelectObject_OnlyForARealSelection()
        {
            var seen = new List<ulong>();
            var plugin = new Subscriber();
            plugin.Events.OnSelectObject.AddHandler(id => { lock (seen) seen.Add(id); return Task.CompletedTask; });
            var handlers = GameMessageDispatcher.Shared.Handlers;

            Assert.Equal(1, handlers.Dispatch(new SelectionChanged { SelectionId = 0 }));
            Assert.Equal(1, handlers.Dispatch(new SelectionChanged { SelectionId = 0x42 }));

            Subscriber.WaitFor(() => seen.Count > 0, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(new List<ulong> { 0x42 }, seen);
        }
    }

    /// <summary>A plugin as the host registers it with the event hub; its handlers run on the hub's worker.</summary>
    [CalroZo.Sdk.PluginId("6f1e2d3c-0000-4000-8000-00000000e7e7")]
    internal sealed class Subscriber : CalroZo.Sdk.IPlugin
    {
        public Subscriber() => Events = global::줅.EventHub.줅(this);

        public IDdoEventProvider Events { get; }
        public byte[] ToolbarImage => null;
        public void ImGui_Render() { }
        public void ClientFrameStep() { }
        public void Initialize(IDdoGameDataProvider gameData, IDdoEventProvider events, string folder) { }
        public void Dispose() { }

        public static void WaitFor(System.Func<bool> done, object gate)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 5000)
            {
                lock (gate) if (done()) return;
                System.Threading.Thread.Sleep(5);
            }
            Assert.Fail("the plugin's handler did not run");
        }
    }
}
