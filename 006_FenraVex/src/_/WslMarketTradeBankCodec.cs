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
    public void Handle(global::죑.죒 message)
    {
        // A value that is not the expected collection gives an empty listing rather than an error.
        var entries = (message.죛() as 죗)?.awj().OfType<죓>() ?? Enumerable.Empty<죓>();
        var items = new List<IAuctionItem>();
        foreach (var entry in entries)
            items.Add(new global::죛.죭(
                new List<CalroZo.Sdk.Properties.IProperty>(entry.줅()),
                new List<CalroZo.Sdk.Properties.IProperty>(entry.죗())));

        var list = new global::죛.죁();
        list.줅((AuctionType)message.줅());
        list.줅(message.죗());
        list.죗(message.죮());
        list.줅(items);

        // All items in one listing share a single timestamp.
        var now = global::줅.죩.좨();
        foreach (var item in items)
            if (item is global::죛.죭 auctionItem)
                auctionItem.줅(now);

        global::줅.좼.줅((IAuctionListMessage)list);
    }

    [global::줅.죧]
    public void Handle(global::죑.줏 message) => global::줅.좼.줅((IAuctionSearch)new global::죛.줐(message.줅(), message.죮()));
}

[global::줅.죧]
internal sealed class WslBankHandler
{
    [global::줅.죧]
    public void Handle(global::죌.좩 message)
    {
        var data = new global::죛.좷();
        data.줅((int)message.줅());
        data.죗((int)message.죗());
        data.죮((int)message.죮());
        data.죛((int)message.죛());
        data.줅((BankType)(int)message.죭());
        data.죭((int)message.죁());

        var entries = (message.줐() as 죗)?.awj().OfType<좫>() ?? Enumerable.Empty<좫>();
        // Index is the position among entries of the expected type, in message order.
        int index = 0;
        foreach (var entry in entries)
        {
            var properties = new global::죮.주((string?)null, entry.줅(), (ulong?)null);
            var item = new global::죛.좿
            {
                TabIid = properties.GetInt64PropertyValue(0x1000BFE3u) ?? default,
                Id = properties.GetInt64PropertyValue(0x10004298u) ?? default,
                MinLevel = properties.GetInt32PropertyValue(0x1000BF0Au) ?? default,
                Quantity = properties.GetInt32PropertyValue(0x100042FFu) ?? 1,
                Index = index,
            };
            var added = properties.GetInt64PropertyValue(0x1000BFC9u);
            if (added.HasValue)
                item.DateAdded = DateTimeOffset.FromUnixTimeSeconds(added.Value).DateTime;

            item.Properties = new global::죮.주("bank item", entry.죗(), (ulong)item.Id);
            data.줅(item);
            index++;
        }

        global::줅.좼.줅((IBankDataMessage)data);
    }

    [global::줅.죧]
    public void Handle(global::죌.죜 message)
    {
        var data = new global::죛.죅();
        data.줅((int)message.줅());
        data.줅((BankType)(int)message.죗());
        // A synthetic Main tab with index -1 and id 0 is always added first.
        data.줅(new global::죛.죵 { Name = "Main", Iid = 0L, TabIndex = -1 });
        var tabs = (message.죮() as 죗)?.awj().OfType<global::죮.주>() ?? Enumerable.Empty<global::죮.주>();
        foreach (var properties in tabs)
        {
            var tab = new global::죛.죵
            {
                Iid = properties.GetInt64PropertyValue(0x1000BFE4u) ?? default,
                Name = properties.GetStringProperty(0x1000BFE8u)?.StringValue,
                TabIndex = properties.GetInt32PropertyValue(0x1000BFE5u) ?? default,
            };
            // A server tab named "Tab 1" at index 0 is renamed Main, so two tabs may both be named
            // Main.
            if (tab.Name == "Tab 1" && tab.TabIndex == 0)
                tab.Name = "Main";
            data.줅(tab);
        }

        global::줅.좼.줅((IBankTabDataMessage)data);
    }

    [global::줅.죧]
    public void Handle(global::죌.좛 message)
    {
        var search = new global::죛.죑();
        search.줅(message.줅());
        search.줅((BankType)(int)message.죗());
        search.줅(message.죮());
        global::줅.좼.줅((IBankSearchMessage)search);
    }

    [global::줅.죧]
    public void Handle(global::죌.줆 message)
    {
        var search = new global::죛.죑();
        search.줅(message.줅());
        search.줅((BankType)(int)message.죗());
        search.줅(message.죮());
        global::줅.좼.줅((IBankSearchMessage)search);
    }

    [global::줅.죧]
    public void Handle(global::죌.죇 message)
    {
        var operation = new global::죛.죌();
        operation.줅(BankOperationKind.OpenBank);
        operation.줅(message.죛());
        operation.줅((BankType)(int)message.죮());
        operation.죗((BankType)(int)message.죗());
        operation.죗(message.줅());
        global::줅.좼.줅((IBankOperationMessage)operation);
    }

    [global::줅.죧]
    public void Handle(global::죌.좺 message)
    {
        var operation = new global::죛.죌();
        operation.줅(BankOperationKind.DepositItem);
        operation.줅(message.죮());
        // A deposit has no source bank, so the default BankType is used; a withdrawal likewise has
        // no destination.
        operation.줅(default(BankType));
        operation.죗((BankType)(int)message.죗());
        operation.죗(message.줅());
        global::줅.좼.줅((IBankOperationMessage)operation);
    }

    [global::줅.죧]
    public void Handle(global::죌.죔 message)
    {
        var operation = new global::죛.죌();
        operation.줅(BankOperationKind.WithdrawItem);
        operation.줅(message.죮());
        operation.줅((BankType)(int)message.죗());
        operation.죗(default(BankType));
        operation.죮(message.죛());
        global::줅.좼.줅((IBankOperationMessage)operation);
    }
}

[global::줅.죧]
internal sealed class WslMarketDataHandler
{
    [global::줅.죧]
    public void Handle(global::죌.좢 message)
    {
        var data = global::죮.좬.줅(message.줅(), message.죗());
        // Null market data is dropped without being forwarded.
        if (data != null)
            global::죮.줓.줅().줅(data);
    }

    [global::줅.죧]
    public void Handle(global::죌.죊 message) => global::죮.줓.죛().줅(message.줅());

    [global::줅.죧]
    public void Handle(global::죌.좤 message) => global::죮.줓.죛().줅(message.줅(), message.죗());

    [global::줅.죧]
    public void Handle(global::죌.죯 message) => global::죮.줓.죛().줅(message.줅());

    [global::줅.죧]
    public void Handle(global::죌.죄 message) => global::죮.줓.죛().죗();
}
