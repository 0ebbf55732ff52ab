using System.Collections.Generic;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;
using FenraVex.Messaging;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>
    /// The game-store handlers (src/_): a record read from its body reaches its handler through the
    /// host's registry, the host's state changes and the plugin sees the event. These records have no
    /// known (group, id), so the body is decoded into the record before the registry dispatches it.
    /// </summary>
    public class GameStoreHandlerTests
    {
        private static int Dispatch(global::줐.줁 record, byte[] body)
        {
            record.Decode(body, false);
            return GameMessageDispatcher.Shared.Handlers.Dispatch(record);
        }

        [Fact]
        public void DialogAction_RaisesOnDialogAction_AndAnEndingOne_OnDialogEnd()
        {
            var actions = new List<byte?>();
            int ends = 0;
            var plugin = new StoreSubscriber();
            plugin.Events.OnDialogAction.AddHandler(action => { lock (actions) actions.Add(action); return Task.CompletedTask; });
            plugin.Events.OnDialogEnd.AddHandler(() => { lock (actions) ends++; return Task.CompletedTask; });

            Assert.Equal(1, Dispatch(new global::중(), new byte[] { 0, 3 }));
            Assert.Equal(1, Dispatch(new global::중(), new byte[] { 1, 9 }));

            Subscriber.WaitFor(() => actions.Count == 1 && ends == 1, actions);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(new List<byte?> { 3 }, actions);
        }

        [Fact]
        public void DialogScreen_BecomesTheCurrentScreen_AndRaisesOnDialogScreen()
        {
            var seen = new List<IDialogScreen>();
            var plugin = new StoreSubscriber();
            plugin.Events.OnDialogScreen.AddHandler(screen => { lock (seen) seen.Add(screen); return Task.CompletedTask; });
            byte[] body = new Body().Null().Null().Null().U64(0x7000000000000042).Bytes();

            Assert.Equal(1, Dispatch(new global::죌.좴(), body));

            Assert.Equal(0x7000000000000042ul, global::줅.DialogScreenState.GetCurrent().SourceId);
            Subscriber.WaitFor(() => seen.Count == 1, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(0x7000000000000042ul, seen[0].SourceId);
            Assert.Empty(seen[0].Options);
        }

        [Fact]
        public void PetList_WithoutAContainer_StillRaisesOnPetListing_Empty()
        {
            var seen = new List<IReadOnlyCollection<IPet>>();
            var plugin = new StoreSubscriber();
            plugin.Events.OnPetListing.AddHandler(pets => { lock (seen) seen.Add(pets); return Task.CompletedTask; });

            Assert.Equal(1, Dispatch(new global::죫(), new Body().UIntValue(7).Bytes()));

            Subscriber.WaitFor(() => seen.Count == 1, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Empty(seen[0]);
        }

        [Fact]
        public void ResurrectionPrompt_RaisesOnResurrectAttempt()
        {
            var seen = new List<IConfirmResurrectionMessage>();
            var plugin = new StoreSubscriber();
            plugin.Events.OnResurrectAttempt.AddHandler(prompt => { lock (seen) seen.Add(prompt); return Task.CompletedTask; });

            Assert.Equal(1, Dispatch(new global::죦(), new Body().Null().Bytes()));

            Subscriber.WaitFor(() => seen.Count == 1, seen);
            global::줅.EventHub.죗(plugin);
            Assert.Null(seen[0].FullMessage);
        }

        [Fact]
        public void CraftingStorage_RaisesSharedCraftingData_WithItsCounts()
        {
            var seen = new List<IBankDataMessage>();
            var plugin = new StoreSubscriber();
            plugin.Events.SharedCraftingDataMessage.AddHandler(data => { lock (seen) seen.Add(data); return Task.CompletedTask; });
            byte[] body = new Body().U32(400).U32(2).U32(5).U32(3).Null().Bytes();

            Assert.Equal(1, Dispatch(new global::좷.줇(), body));

            Subscriber.WaitFor(() => seen.Count == 1, seen);
            global::줅.EventHub.죗(plugin);
            IBankDataMessage data = seen[0];
            Assert.Equal(CalroZo.Sdk.Ddo.Enums.BankType.CraftingStorage, data.BankType);
            Assert.Equal((400, 5, 3, 0), (data.Capacity, data.TabPages, data.CurrentTabPage, data.ItemsInTab));
            Assert.Empty(data.Items);
        }

        [Fact]
        public void DestinyTrees_AFullListReplacesTheStore_AndOneTreeRaisesOnDestinyTreeUpdated()
        {
            var updated = new List<uint>();
            int all = 0;
            var plugin = new StoreSubscriber();
            plugin.Events.OnDestinyTreeUpdated.AddHandler(key => { lock (updated) updated.Add(key); return Task.CompletedTask; });
            plugin.Events.OnAllDestinyTreesUpdated.AddHandler(() => { lock (updated) all++; return Task.CompletedTask; });
            global::줅.EnhancementTreeStore.SetTertiaryTree(0x70000001u, new global::죮.EnhancementTreeItem { Did = 0x70000001u });

            Assert.Equal(1, Dispatch(new global::줌(), new Body().Null().Bytes()));
            Assert.Equal(1, Dispatch(new global::줎(), new Body().Null().U32(0x70000042).Bytes()));

            Assert.Empty(global::줅.EnhancementTreeStore.GetTertiaryTrees());
            Subscriber.WaitFor(() => all == 1 && updated.Count == 1, updated);
            global::줅.EventHub.죗(plugin);
            Assert.Equal(0x70000042u, updated[0]);
        }
    }

    /// <summary>A plugin of its own id, so its registration does not clash with the other test classes' subscriber.</summary>
    [CalroZo.Sdk.PluginId("6f1e2d3c-0000-4000-8000-00000000e7e8")]
    internal sealed class StoreSubscriber : CalroZo.Sdk.IPlugin
    {
        public StoreSubscriber() => Events = global::줅.EventHub.줅(this);

        public IDdoEventProvider Events { get; }
        public byte[] ToolbarImage => null;
        public void ImGui_Render() { }
        public void ClientFrameStep() { }
        public void Initialize(IDdoGameDataProvider gameData, IDdoEventProvider events, string folder) { }
        public void Dispose() { }
    }
}
