using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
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
            global::줅.EventHub.죗(plugin);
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
            global::줅.EventHub.죗(plugin);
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
            global::줅.EventHub.죗(plugin);
        }

        [Fact]
        public void BankData_RaisesBankDataMessage_WithTheSixCounts()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.BankDataMessage);
            byte[] message = new Body().U32(80).U32(12).U32(3).U32(1).U32(2).U32(40).Null().Message(2394, 6);

            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(message));

            Subscriber.WaitFor(() => seen.Count > 0, seen);
            global::줅.EventHub.죗(plugin);
            IBankDataMessage data = seen[0];
            Assert.Equal((80, 12, 3, 1, (BankType)2, 40), (data.Capacity, data.ItemsInTab, data.TabPages, data.CurrentTabPage, data.BankType, data.TotalItems));
            Assert.Empty(data.Items);
        }

        [Fact]
        public void BankTabs_RaiseBankTabDataMessage_StartingWithTheMainTab()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.BankTabDataMessage);
            byte[] message = new Body().U32(4).U32(1).Null().Message(2394, 57);

            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(message));

            Subscriber.WaitFor(() => seen.Count > 0, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(4, seen[0].TabCount);
            Assert.Equal((BankType)1, seen[0].BankType);
            IBankTab main = Assert.Single(seen[0].Tabs);
            Assert.Equal(("Main", -1, 0L), (main.Name, main.TabIndex, main.Iid));
        }

        [Fact]
        public void BankOperations_RaiseOnBankOperation_MoveDepositAndWithdraw()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.OnBankOperation);
            // Move: destination tab, destination bank, source bank, item.
            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(new Body().U64(0x77).U32(2).U32(1).U64(0x5001).Message(2394, 35)));
            // Deposit: destination tab, destination bank, item.
            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(new Body().U64(0x78).U32(3).U64(0x5002).Message(2394, 12)));
            // Withdraw: one unused uint, source bank, item, character.
            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(new Body().U32(9).U32(4).U64(0x5003).U64(0x1234).Message(2394, 11)));

            Subscriber.WaitFor(() => seen.Count >= 3, seen);
            global::줅.EventHub.죗(plugin);
            IBankOperationMessage move = seen.Single(o => o.Kind == BankOperationKind.MoveItem);
            Assert.Equal((0x5001ul, (BankType)1, (BankType)2, 0x77ul), (move.ItemIid, move.SourceBankType, move.DestinationBankType, move.DestinationTabIid));
            IBankOperationMessage deposit = seen.Single(o => o.Kind == BankOperationKind.Deposit);
            Assert.Equal((0x5002ul, default(BankType), (BankType)3, 0x78ul), (deposit.ItemIid, deposit.SourceBankType, deposit.DestinationBankType, deposit.DestinationTabIid));
            IBankOperationMessage withdraw = seen.Single(o => o.Kind == BankOperationKind.Withdraw);
            Assert.Equal((0x5003ul, (BankType)4, 0x1234ul), (withdraw.ItemIid, withdraw.SourceBankType, withdraw.CharacterId));
        }

        [Fact]
        public void BankSearch_RaisesOnBankSearchRequest_WithBankAndCharacter()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.OnBankSearchRequest);
            byte[] message = new Body().Null().U32(2).U64(0xC0FFEE).Message(2394, 103);

            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(message));

            Subscriber.WaitFor(() => seen.Count > 0, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(((BankType)2, 0xC0FFEEul), (seen[0].BankType, seen[0].CharacterId));
        }

        [Fact]
        public void AuctionList_RaisesOnAuctionList_WithTypeAndPages()
        {
            var plugin = new Subscriber();
            var seen = Collect(plugin, e => e.OnAuctionList);
            byte[] message = new Body().U32(1).U32(7).U32(2).Null().Message(1885, 9);

            Assert.Equal(DispatchResult.Handled, GameMessageDispatcher.Shared.Deliver(message));

            Subscriber.WaitFor(() => seen.Count > 0, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(((AuctionType)1, 7u, 2u), (seen[0].AuctionHouseType, seen[0].PagesTotal, seen[0].CurrentPage));
            Assert.Empty(seen[0].AuctionItems);
        }

        [Fact]
        public void AuctionSearch_WithoutTypeFilter_IsBuiltWithNoSearchableProperty()
        {
            var search = new global::FenraVex.Common.AuctionSearch(0, new global::죮.PropertyCollection("SearchProperties"));
            Assert.Null(search.SearchablePropertyName);
        }
    }
}
