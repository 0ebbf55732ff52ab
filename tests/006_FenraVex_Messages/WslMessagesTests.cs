using System.Collections.Generic;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using FenraVex.Messaging;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>The WSL handlers of src/_ (WslUiChallengeHandler.cs, WslMarketTradeBankCodec.cs, InventoryBridgeEvents.cs): a record reaches its handler and the plugin sees the event.</summary>
    public class WslMessagesTests
    {
        private static List<T> Collect<T>(Subscriber plugin, System.Func<IDdoEventProvider, CalroZo.Sdk.Events.IEventRegistrar<T>> pick)
        {
            var seen = new List<T>();
            pick(plugin.Events).AddHandler(value => { lock (seen) seen.Add(value); return Task.CompletedTask; });
            return seen;
        }

        [Fact]
        public void AdvancementDialog_RaisesOnOpenAdvancementDialog_WithVariantAndClass()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.OnOpenAdvancementDialog);
            // The record has no known (group, id), so it is read and handed to the handlers directly.
            var record = new global::죑.좺();
            record.Decode(new Body().U32(0x70001111).U32(0x70002222).Bytes(), false);

            Assert.Equal(1, GameMessageDispatcher.Shared.Handlers.Dispatch(record));

            Subscriber.WaitFor(() => seen.Count > 0, seen);
            global::줅.좼.죗(plugin);
            Assert.Equal((0x70001111u, 0x70002222u), (seen[0].VariantDid, seen[0].ClassDid));
        }
    }
}
