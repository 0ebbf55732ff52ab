using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models;

/// <summary>
/// One bank: its items keyed by item id, its tabs, and the page evidence the recorder collects
/// per tab to decide when unseen items may be removed.
/// </summary>
public class BankCache
{
    public BankType BankType { get; set; }
    public ConcurrentDictionary<ulong, Item> Items { get; set; } = new ConcurrentDictionary<ulong, Item>();
    public ConcurrentDictionary<ulong, TabCache> Tabs { get; set; } = new ConcurrentDictionary<ulong, TabCache>();
    public ConcurrentDictionary<ulong, TabReport> TabReports { get; set; } = new ConcurrentDictionary<ulong, TabReport>();
    public int? LastReportedTotalItems { get; set; }
    public DateTime? LastReportedUtc { get; set; }

    /// <summary>The container recorded on items of a bank type; no bank type means the inventory.</summary>
    public static Container ContainerFor(BankType? bankType)
    {
        switch (bankType)
        {
            case BankType.Account:
                return Container.AccountVaultTab;
            case BankType.Character:
            case BankType.Reincarnation:
                return Container.Vault;
            default:
                return Container.Inventory;
        }
    }
}

/// <summary>A bank tab header.</summary>
public class TabCache
{
    public TabCache() { }

    public TabCache(IBankTab tab)
    {
        Id = (ulong)tab.Iid;
        Name = tab.Name;
        Index = tab.TabIndex;
    }

    public ulong Id { get; set; }
    public string Name { get; set; }
    public int Index { get; set; }
}

/// <summary>What the bank last reported about one tab, and which pages and items were seen since.</summary>
public class TabReport
{
    public int ItemsInTab { get; set; }
    public int TabPages { get; set; }
    public int? ConfirmedCount { get; set; }
    public DateTime? ConfirmedUtc { get; set; }
    public DateTime LastReportUtc { get; set; }
    public HashSet<int> PagesSeen { get; set; } = new HashSet<int>();
    public Dictionary<ulong, int> SeenItemPages { get; set; } = new Dictionary<ulong, int>();

    /// <summary>Starts a new collection of page evidence.</summary>
    public void ResetGeneration()
    {
        PagesSeen.Clear();
        SeenItemPages.Clear();
    }
}
