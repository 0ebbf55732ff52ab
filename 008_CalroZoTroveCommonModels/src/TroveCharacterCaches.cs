using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models;

/// <summary>A character's inventory, equipped items and bag contents.</summary>
public class TroveCharacterInventoryCache : TroveCache
{
    [Obsolete("Only for deserialization", true)]
    public TroveCharacterInventoryCache() : base(null) { }

    public TroveCharacterInventoryCache(System.Threading.Mutex fileMutex) : base(fileMutex) { }

    public string Name { get; set; }
    public ulong CharacterId { get; set; }
    public List<Item> Inventory { get; set; } = new List<Item>();

    public override CacheType Type() => CacheType.CharacterInventory;

    protected override void UpdateContent(TroveCache updatedContent)
    {
        if (updatedContent is TroveCharacterInventoryCache updated)
        {
            Name = updated.Name;
            Inventory = updated.Inventory ?? new List<Item>();
        }
    }

    public override IEnumerable<Item> Search(Func<Item, bool> predicate)
    {
        lock (_searchLock)
            return Inventory.Where(predicate).ToList();
    }

    public override Item RemoveFirst(Func<Item, bool> predicate)
    {
        lock (_searchLock)
        {
            var index = Inventory.FindIndex(item => predicate(item));
            if (index < 0)
                return null;
            var removed = Inventory[index];
            Inventory.RemoveAt(index);
            return removed;
        }
    }

    public override int Count()
    {
        lock (_searchLock)
            return Inventory.Count;
    }

    public override string DisplayText() => Name ?? CharacterId.ToString();
    public override string FullNodePath() => $"{SubscriptionKeyHash}\\{Key()}";
    public override string Key() => CharacterId.ToString();
}

/// <summary>A character's personal bank and reincarnation bank.</summary>
public class TroveCharacterBankCache : TroveCache
{
    [Obsolete("Only for deserialization", true)]
    public TroveCharacterBankCache() : base(null) { }

    public TroveCharacterBankCache(System.Threading.Mutex fileMutex) : base(fileMutex) { }

    public string Name { get; set; }
    public ulong CharacterId { get; set; }
    public BankCache PersonalBank { get; set; } = new BankCache { BankType = BankType.Character };
    public BankCache ReincarnationBank { get; set; } = new BankCache { BankType = BankType.Reincarnation };

    public override CacheType Type() => CacheType.CharacterBank;

    protected override void UpdateContent(TroveCache updatedContent)
    {
        if (updatedContent is TroveCharacterBankCache updated)
        {
            Name = updated.Name;
            PersonalBank = updated.PersonalBank;
            ReincarnationBank = updated.ReincarnationBank;
        }
    }

    public override IEnumerable<Item> Search(Func<Item, bool> predicate)
    {
        lock (_searchLock)
        {
            return new[] { PersonalBank, ReincarnationBank }
                .Where(bank => bank != null)
                .SelectMany(bank => bank.Items.Values.Where(predicate))
                .ToList();
        }
    }

    public override Item RemoveFirst(Func<Item, bool> predicate)
    {
        lock (_searchLock)
        {
            foreach (var bank in new[] { PersonalBank, ReincarnationBank })
            {
                if (bank == null)
                    continue;
                foreach (var entry in bank.Items)
                {
                    if (predicate(entry.Value) && bank.Items.TryRemove(entry.Key, out var removed))
                        return removed;
                }
            }
            return null;
        }
    }

    public override int Count()
    {
        lock (_searchLock)
            return (PersonalBank?.Items.Count ?? 0) + (ReincarnationBank?.Items.Count ?? 0);
    }

    public override string DisplayText() => Name ?? CharacterId.ToString();
    public override string FullNodePath() => $"{SubscriptionKeyHash}\\{Key()}";
    public override string Key() => CharacterId.ToString();
}
