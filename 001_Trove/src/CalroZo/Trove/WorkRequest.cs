using System;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace CalroZo.Trove
{
    /// <summary>What a queued piece of plugin work does.</summary>
    public enum WorkRequestKind
    {
        Bootstrap,
        Login,
        Logout,
        WorldName,
        Tick,
        Rescan,
        ObjectUpdate,
        ObjectCreate,
        ObjectDestroy,
        ExamineObject,
        BankSearch,
        BankData,
        BankTabData,
        SharedCraftingData,
        BankOperation,
        ForgetBanks
    }

    /// <summary>
    /// One unit of work for the plugin's single worker: the kind and whatever the event handed
    /// over with it.
    /// </summary>
    public sealed class WorkRequest
    {
        private WorkRequest(WorkRequestKind kind)
        {
            Kind = kind;
        }

        public WorkRequestKind Kind { get; }
        public ulong ItemId { get; private set; }
        public string? Text { get; private set; }
        public bool Backfill { get; private set; }
        public IPropertyCollection? Properties { get; private set; }
        public IBankSearchMessage? BankSearch { get; private set; }
        public IBankDataMessage? BankData { get; private set; }
        public IBankTabDataMessage? BankTabData { get; private set; }
        public IBankOperationMessage? BankOperation { get; private set; }
        public Action<int>? Reply { get; private set; }

        public static WorkRequest Create(WorkRequestKind kind) => new(kind);

        public static WorkRequest Create(WorkRequestKind kind, ulong itemId) => new(kind) { ItemId = itemId };

        public static WorkRequest Create(WorkRequestKind kind, string text) => new(kind) { Text = text };

        public static WorkRequest Create(WorkRequestKind kind, IBankDataMessage bankData) => new(kind) { BankData = bankData };

        /// <summary>An examination result for an item.</summary>
        public static WorkRequest Create(ulong itemId, IPropertyCollection properties) =>
            new(WorkRequestKind.ExamineObject) { ItemId = itemId, Properties = properties };

        /// <summary>A rescan of the inventory; backfill also re-examines every top-level item.</summary>
        public static WorkRequest Create(string reason, bool backfill) =>
            new(WorkRequestKind.Rescan) { Text = reason, Backfill = backfill };

        public static WorkRequest From(Action<int> reply) => new(WorkRequestKind.ForgetBanks) { Reply = reply };

        public static WorkRequest From(IBankSearchMessage search) => new(WorkRequestKind.BankSearch) { BankSearch = search };

        public static WorkRequest From(IBankTabDataMessage tabData) => new(WorkRequestKind.BankTabData) { BankTabData = tabData };

        public static WorkRequest From(IBankOperationMessage operation) => new(WorkRequestKind.BankOperation) { BankOperation = operation };
    }
}
