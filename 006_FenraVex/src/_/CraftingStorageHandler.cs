/*
 * Converts a crafting-storage message into a BankDataMessage. Capacity, extra value, tab count and
 * current tab are copied from the message, the bank type is fixed to CraftingStorage, and each
 * entry becomes a BankItem before the filled message is handed to EventHub.죗.
 */
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;
using 줅;

namespace 죗;

[죧]
internal sealed class CraftingStorageHandler
{
    [죧]
    public void Handle(global::좷.줇 message)
    {
        FenraVex.Decorators.BankDataMessage stash = new FenraVex.Decorators.BankDataMessage();
        stash.SetCapacity((int)message.줅());
        stash.SetExtraValue((int)message.죗());
        stash.SetTabPages((int)message.죮());
        stash.SetCurrentTabPage((int)message.죛());
        stash.SetBankType(BankType.CraftingStorage);
        // When message.죭() is not a 죗, the sequence is empty and the message goes out with no
        // items and an items-in-tab count of zero.
        IEnumerable<좫> enumerable = (message.죭() as 죗)?.awj().OfType<좫>() ?? Enumerable.Empty<좫>();
        int index = 0;
        foreach (좫 entry in enumerable)
        {
            List<IProperty> list = new List<IProperty>(entry.죗());
            죮.PropertyCollection properties = new 죮.PropertyCollection(null, entry.줅(), null);
            // The two extra properties are appended only when present, and Id and Quantity fall
            // back to 0 when their properties are missing.
            IStringInfoProperty stringInfoProperty = properties.GetStringInfoProperty(268441770u);
            if (stringInfoProperty != null)
                list.Add(stringInfoProperty);
            IProperty property = properties.GetProperty(268452537u);
            if (property != null)
                list.Add(property);
            FenraVex.Decorators.BankItem item = new FenraVex.Decorators.BankItem
            {
                Id = properties.GetInt64PropertyValue(268452504u) ?? 0L,
                Quantity = properties.GetInt32PropertyValue(268452607u) ?? 0,
                Index = index
            };
            // Index starts at 0 and follows enumeration order, so the third entry carries index 2
            // both in its Index field and in its collection name.
            item.Properties = new 죮.PropertyCollection($"Crafting Storage Item {stash.CurrentTabPage}.{index}", list, (ulong)item.Id);
            stash.AddItem(item);
            index++;
        }
        stash.SetItemsInTab(index);
        EventHub.죗((IBankDataMessage)stash);
    }
}
