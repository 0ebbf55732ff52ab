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

            Subscriber.WaitFor(() => seen.Exists(d => d.VariantDid == 0x70001111u && d.ClassDid == 0x70002222u), seen);
            global::줅.좼.죗(plugin);
        }
        [Fact]
        public void EffectRecords_RaiseOnEffectSuppressAndOnEffectAblativeUse()
        {
            var plugin = new Subscriber();
            var removed = Collect(plugin, e => e.OnEffectSuppress);
            var absorbed = Collect(plugin, e => e.OnEffectAblativeUse);
            var removal = new global::죌.죱();
            removal.Decode(new Body().U32(0x80000007).Bytes(), false);
            var absorb = new global::죌.줇();
            absorb.Decode(new Body().U32(5).U32(40).Bytes(), false);

            Assert.Equal(1, GameMessageDispatcher.Shared.Handlers.Dispatch(removal));
            Assert.Equal(1, GameMessageDispatcher.Shared.Handlers.Dispatch(absorb));

            // The id is cast to int, so an id above int.MaxValue arrives negative.
            Subscriber.WaitFor(() => removed.Contains(unchecked((int)0x80000007)), removed);
            Subscriber.WaitFor(() => absorbed.Exists(a => a.EffectId == 5 && a.DamageAmount == 40), absorbed);
            global::줅.좼.죗(plugin);
        }

        [Fact]
        public void EnhancementTreeRecord_RaisesOnEnhancementTreeUpdated_EvenWhenTheTreeDoesNotParse()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.OnEnhancementTreeUpdated);
            var record = new global::죌.좫();
            record.Decode(new Body().Null().U32(0x1234).Bytes(), false);

            Assert.Equal(1, GameMessageDispatcher.Shared.Handlers.Dispatch(record));

            Subscriber.WaitFor(() => seen.Contains(0x1234u), seen);
            global::줅.좼.죗(plugin);
        }
    }
}
