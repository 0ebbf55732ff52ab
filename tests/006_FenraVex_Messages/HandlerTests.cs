using System.Collections.Generic;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using FenraVex.Messaging;
using FenraVex.Packets;
using FenraVex.State;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>The host's handlers (Game/GameHandlers.cs): a record reaches its handler, the state changes and the plugin event is raised.</summary>
    public class HandlerTests
    {
        [Fact]
        public void ShortcutMessage_SetsTheHotbarSlot_AndRaisesOnHotbarChange()
        {
            var seen = new List<HotbarChangeArgs>();
            PluginEvents.OnHotbarChange.AddHandler(args => { lock (seen) seen.Add(args); return Task.CompletedTask; });
            byte[] message = new Body().ShortcutValue(2, 0x5000000000000077, 0x70001234, 1, 0x00030005).U32(47).Message(0x4ae, 1);

            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(message));

            ShortcutUpdate slot = ShortcutEvents.Slots[47];
            Assert.Equal(0x5000000000000077ul, slot.ItemIid);
            Assert.Equal((ushort)5, slot.MetamagicsOn);
            Assert.Equal((ushort)3, slot.MetamagicsOff);
            Assert.Contains(seen, args => args.Bar == 4 && args.Slot == 7);
        }

        [Fact]
        public void SelectionHandler_RaisesOnSelectObject_OnlyForARealSelection()
        {
            var seen = new List<ulong>();
            PluginEvents.OnSelectObject.AddHandler(id => { lock (seen) seen.Add(id); return Task.CompletedTask; });
            var handlers = GameMessageDispatcher.Shared.Handlers;

            Assert.Equal(1, handlers.Dispatch(new SelectionChanged { SelectionId = 0 }));
            Assert.Equal(1, handlers.Dispatch(new SelectionChanged { SelectionId = 0x42 }));

            Assert.Equal(new List<ulong> { 0x42 }, seen);
        }
    }
}
