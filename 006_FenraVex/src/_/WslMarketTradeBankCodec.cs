/*
 * Turns decoded auction, bank and market messages into SDK message objects and publishes them on
 * the event hub or hands them to the game state hub. Auction lists wrap each entry's two property
 * sets in an item. Bank data reads item fields by property key and numbers items in arrival order.
 * Tab data always starts with a synthetic Main tab. Bank operation messages map their fields onto
 * a move, deposit or withdraw, giving each a source and a destination bank type.
 */
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using 죗;

namespace 죗;

[global::줅.죧]
internal sealed class WslAuctionHandler
{
    [global::줅.죧]
    public void Handle(global::FenraVex.Messages.Message1885_9 message)
    {
        // When Data is not the expected container, entries is empty and an empty auction list is
        // still published.
        var entries = (message.Data as 죗)?.awj().OfType<죓>() ?? Enumerable.Empty<죓>();
        var items = new List<IAuctionItem>();
        foreach (var entry in entries)
            items.Add(new global::FenraVex.Common.AuctionItem(
                new List<CalroZo.Sdk.Properties.IProperty>(entry.줅()),
                new List<CalroZo.Sdk.Properties.IProperty>(entry.죗())));

        var list = new global::FenraVex.Common.AuctionListMessage();
        // First, Second and Third become the house type, page count and current page.
        list.AuctionHouseType = (AuctionType)message.First;
        list.PagesTotal = message.Second;
        list.CurrentPage = message.Third;
        list.AuctionItems = items;

        // One time value is read after all items are built and is shared by every item's time-left
        // adjustment.
        var now = global::줅.ClientHub.좨();
        foreach (var item in items)
            if (item is global::FenraVex.Common.AuctionItem auctionItem)
                auctionItem.AdjustTimeLeft(now);

        global::줅.EventHub.줅((IAuctionListMessage)list);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Messages.Message1885_37 message) => global::줅.EventHub.줅((IAuctionSearch)new global::FenraVex.Common.AuctionSearch(message.First, message.SearchProperties));
}

[global::줅.죧]
internal sealed class WslBankHandler
{
    [global::줅.죧]
    public void Handle(global::FenraVex.Offsets.Packet2394_6 message)
    {
        var data = new global::FenraVex.Decorators.BankDataMessage();
        data.SetCapacity((int)message.Value1);
        data.SetItemsInTab((int)message.Value2);
        data.SetTabPages((int)message.Value3);
        data.SetCurrentTabPage((int)message.Value4);
        data.SetBankType((BankType)(int)message.Value5);
        data.SetTotalItems((int)message.Value6);

        // Entries of any other type are skipped by OfType, so they take no index.
        var entries = (message.Data as 죗)?.awj().OfType<좫>() ?? Enumerable.Empty<좫>();
        // Index is the zero-based position among the kept entries, in message order.
        int index = 0;
        foreach (var entry in entries)
        {
            // This unnamed collection from the entry's first property set is only used to read the
            // item's fields below.
            var properties = new global::죮.PropertyCollection((string?)null, entry.줅(), (ulong?)null);
            var item = new global::FenraVex.Decorators.BankItem
            {
                // A missing field defaults to 0, except Quantity, which defaults to 1.
                TabIid = properties.GetInt64PropertyValue(0x1000BFE3u) ?? default,
                Id = properties.GetInt64PropertyValue(0x10004298u) ?? default,
                MinLevel = properties.GetInt32PropertyValue(0x1000BF0Au) ?? default,
                Quantity = properties.GetInt32PropertyValue(0x100042FFu) ?? 1,
                Index = index,
            };
            // DateAdded is set only when the field is present and is read as Unix seconds, so
            // 86400 gives midnight on 1970-01-02.
            var added = properties.GetInt64PropertyValue(0x1000BFC9u);
            if (added.HasValue)
                item.DateAdded = DateTimeOffset.FromUnixTimeSeconds(added.Value).DateTime;

            // The stored properties come from the entry's second set, keyed by the item Id cast to
            // ulong; a negative Id wraps to a large value.
            item.Properties = new global::죮.PropertyCollection("bank item", entry.죗(), (ulong)item.Id);
            data.AddItem(item);
            index++;
        }

        global::줅.EventHub.줅((IBankDataMessage)data);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Offsets.Packet2394_57 message)
    {
        var data = new global::FenraVex.Decorators.BankTabDataMessage();
        data.SetTabCount((int)message.Value1);
        data.SetBankType((BankType)(int)message.Value2);
        // The synthetic Main tab (Iid 0, TabIndex -1) is added before all message tabs, so the
        // published list holds one tab more than the message.
        data.AddTab(new global::FenraVex.Decorators.BankTab { Name = "Main", Iid = 0L, TabIndex = -1 });
        var tabs = (message.Data as 죗)?.awj().OfType<global::죮.PropertyCollection>() ?? Enumerable.Empty<global::죮.PropertyCollection>();
        foreach (var properties in tabs)
        {
            var tab = new global::FenraVex.Decorators.BankTab
            {
                Iid = properties.GetInt64PropertyValue(0x1000BFE4u) ?? default,
                Name = properties.GetStringProperty(0x1000BFE8u)?.StringValue,
                TabIndex = properties.GetInt32PropertyValue(0x1000BFE5u) ?? default,
            };
            // A tab named "Tab 1" at index 0 is renamed Main, so two tabs named Main can appear in
            // the list.
            if (tab.Name == "Tab 1" && tab.TabIndex == 0)
                tab.Name = "Main";
            data.AddTab(tab);
        }

        global::줅.EventHub.줅((IBankTabDataMessage)data);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Packets.Packet2394_1 message)
    {
        // Both search packet types are mapped field for field in the same way.
        var search = new global::FenraVex.Decorators.BankSearchMessage();
        search.SetCriteria(message.GetField1());
        search.SetBankType((BankType)(int)message.GetField2());
        search.SetCharacterId(message.GetField3());
        global::줅.EventHub.줅((IBankSearchMessage)search);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Packets.Packet2394_103 message)
    {
        var search = new global::FenraVex.Decorators.BankSearchMessage();
        search.SetCriteria(message.GetField1());
        search.SetBankType((BankType)(int)message.GetField2());
        search.SetCharacterId(message.GetField3());
        global::줅.EventHub.줅((IBankSearchMessage)search);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Offsets.Packet2394_35 message)
    {
        var operation = new global::FenraVex.Decorators.BankOperationMessage();
        // For a move, the destination bank type comes from Value1 and the source bank type from
        // Value2.
        operation.SetKind(BankOperationKind.MoveItem);
        operation.SetItemIid(message.LongValue2);
        operation.SetSourceBankType((BankType)(int)message.Value2);
        operation.SetDestinationBankType((BankType)(int)message.Value1);
        operation.SetDestinationTabIid(message.LongValue1);
        global::줅.EventHub.줅((IBankOperationMessage)operation);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Offsets.Packet2394_12 message)
    {
        var operation = new global::FenraVex.Decorators.BankOperationMessage();
        operation.SetKind(BankOperationKind.Deposit);
        operation.SetItemIid(message.LongValue2);
        // A deposit has no source bank, so the default BankType is used; a withdraw uses the
        // default as its destination and records a character id instead of a destination tab.
        operation.SetSourceBankType(default(BankType));
        operation.SetDestinationBankType((BankType)(int)message.Value);
        operation.SetDestinationTabIid(message.LongValue1);
        global::줅.EventHub.줅((IBankOperationMessage)operation);
    }

    [global::줅.죧]
    public void Handle(global::FenraVex.Packets.Packet2394_11 message)
    {
        var operation = new global::FenraVex.Decorators.BankOperationMessage();
        operation.SetKind(BankOperationKind.Withdraw);
        operation.SetItemIid(message.GetField3());
        operation.SetSourceBankType((BankType)(int)message.GetField2());
        operation.SetDestinationBankType(default(BankType));
        operation.SetCharacterId(message.GetField4());
        global::줅.EventHub.줅((IBankOperationMessage)operation);
    }
}

[global::줅.죧]
internal sealed class WslMarketDataHandler
{
    [global::줅.죧]
    public void Handle(global::죌.좢 message)
    {
        // Market data is forwarded only when it could be built; a null result is dropped silently.
        var data = global::죮.좬.줅(message.줅(), message.죗());
        if (data != null)
            global::죮.GameStateHub.줅().줅(data);
    }

    [global::줅.죧]
    public void Handle(global::죌.죊 message) => global::죮.GameStateHub.죛().줅(message.줅());

    [global::줅.죧]
    public void Handle(global::죌.Message933_120 message) => global::죮.GameStateHub.죛().줅(message.줅(), message.죗());

    [global::줅.죧]
    public void Handle(global::죌.죯 message) => global::죮.GameStateHub.죛().줅(message.줅());

    [global::줅.죧]
    public void Handle(global::죌.죄 message) => global::죮.GameStateHub.죛().죗();
}
