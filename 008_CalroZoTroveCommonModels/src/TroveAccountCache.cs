/*
 * Holds the account-level shared bank and crafting bank, both typed as account banks. Search,
 * RemoveFirst and Count take the inherited _searchLock and visit the crafting bank before the
 * shared bank, skipping a null bank. UpdateContent replaces the server, the key hash and both
 * banks wholesale from another account cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models;

public class TroveAccountCache : TroveCache {
    public BankCache SharedBank { get; set; } = new BankCache {
        BankType = BankType.Account
    };

    public BankCache CraftingBank { get; set; } = new BankCache {
        BankType = BankType.Account
    };

    #region Constructor

    /// <summary>
    /// Marked obsolete as an error so code cannot call it directly, though deserializers can still
    /// reach it through reflection; it passes a null mutex to the base.
    /// </summary>
    [Obsolete("Only for deserialization", true)]
    public TroveAccountCache() : base(null) { }

    public TroveAccountCache(System.Threading.Mutex fileMutex) : base(fileMutex) { }

    #endregion //Constructor

    #region Methods

    public override CacheType Type() {
        return CacheType.Account;
    }

    /// <summary>
    /// Content of any other cache type is ignored, leaving this instance unchanged.
    /// </summary>
    protected override void UpdateContent(TroveCache updatedContent) {
        if (updatedContent is TroveAccountCache updatedAccountCache) {
            Server = updatedAccountCache.Server;
            SubscriptionKeyHash = updatedAccountCache.SubscriptionKeyHash;
            SharedBank = updatedAccountCache.SharedBank;
            CraftingBank = updatedAccountCache.CraftingBank;
        }
    }

    /// <summary>
    /// Because this is an iterator, the lock is taken at the first MoveNext and held until
    /// enumeration ends or the enumerator is disposed. While a caller keeps the sequence open,
    /// other threads calling the locked members wait.
    /// </summary>
    public override IEnumerable<Item> Search(Func<Item, bool> predicate) {
        _logger.Debug($"Performing Search on account {SubscriptionKeyHash} on server {Server}'s Shared/Crafting Banks...");
        lock (_searchLock) {
            if (CraftingBank is not null) {
                foreach (var item in CraftingBank.Items.Values.Where(predicate)) {
                    yield return item;
                }
            }

            if (SharedBank is not null) {
                foreach (var item in SharedBank.Items.Values.Where(predicate)) {
                    yield return item;
                }
            }
        }
    }

    public override Item RemoveFirst(Func<Item, bool> predicate) {
        lock (_searchLock) {
            foreach (var bank in new[] { CraftingBank, SharedBank }) {
                if (bank is null)
                    continue;
                foreach (var entry in bank.Items) {
                    // Returns the first match whose removal succeeds; if TryRemove fails, the scan
                    // goes on to later entries.
                    if (predicate.Invoke(entry.Value) && bank.Items.TryRemove(entry.Key, out var removed))
                        return removed;
                }
            }

            return null;
        }
    }

    public override int Count() {
        lock (_searchLock) {
            return (CraftingBank?.Items.Count ?? 0) + (SharedBank?.Items.Count ?? 0);
        }
    }

    public override string DisplayText() {
        return Key();
    }

    public override string FullNodePath() {
        return $"{SubscriptionKeyHash}\\{Key()}";
    }

    public override string Key() {
        return "_Shared Banks";
    }

    #endregion //Methods

    private static ILog _logger = LogManager.GetLogger("TroveAccountCache");
}
