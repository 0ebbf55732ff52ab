using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Common.Tests;

/// <summary>A temporary cache root with one server, one account and one character.</summary>
public sealed class CacheFiles : IDisposable
{
    public const string Server = "Argonnessen";
    public const string Hash = "abcdef123456";

    public CacheFiles()
    {
        Root = Path.Combine(Path.GetTempPath(), "trove-" + Guid.NewGuid().ToString("N"));
        Folder = Path.Combine(Root, Server, Hash);
        Directory.CreateDirectory(Folder);
    }

    public string Root { get; }
    public string Folder { get; }

    public T Open<T>(string fileName, TroveCache.CacheType type) where T : TroveCache
    {
        var cache = (T)TroveCache.LoadFromFile(Path.Combine(Folder, fileName), type, true);
        cache.Server = Server;
        cache.SubscriptionKeyHash = Hash;
        return cache;
    }

    /// <summary>Writes a character with an inventory and a bank, and the account's shared bank.</summary>
    public void WriteSample()
    {
        using var inventory = Open<TroveCharacterInventoryCache>("Aldra-1001-inventory.json", TroveCache.CacheType.CharacterInventory);
        inventory.Name = "Aldra";
        inventory.CharacterId = 1001;
        inventory.Inventory.Add(new Item { ItemId = 1, OwnerId = 1001, CharacterName = "Aldra", Name = "Sword of Shadow", ItemType = "Weapon", WeaponType = "Longsword", MinimumLevel = 12, Container = Container.Equipped, TreasureType = TreasureType.Named, Effects = new() { new TroveItemEffect { Name = "Vorpal", Description = "Severs on a natural twenty" } }, AugmentSlots = new() { new Slot { Color = "Purple" } }, EquipsToFlags = ContainerSlot.Weapon1 });
        inventory.Inventory.Add(new Item { ItemId = 2, OwnerId = 1001, CharacterName = "Aldra", Name = "Cloak of Resistance", ItemType = "Clothing", MinimumLevel = 5, Container = Container.Inventory, Tab = 1, Row = 1, Column = 2, Binding = BindingStatus.BoundToCharacter });
        inventory.Inventory.Add(new Item { ItemId = 3, OwnerId = 1001, CharacterName = "Aldra", Name = "Odd Trinket", ItemType = "NoSuchType", Container = Container.Inventory });
        inventory.SaveChanges();

        using var bank = Open<TroveCharacterBankCache>("Aldra-1001-bank.json", TroveCache.CacheType.CharacterBank);
        bank.Name = "Aldra";
        bank.CharacterId = 1001;
        bank.PersonalBank.Items[10] = new Item { ItemId = 10, OwnerId = 1001, CharacterName = "Aldra", Name = "Greensteel Helm", ItemType = "Clothing", MinimumLevel = 20, Container = Container.Vault, TabName = "Main, \"best\"" };
        bank.SaveChanges();

        using var account = Open<TroveAccountCache>("account.json", TroveCache.CacheType.Account);
        account.SharedBank.Items[20] = new Item { ItemId = 20, Name = "Tower Shield of Warding", ItemType = "Shield", MinimumLevel = 15, Container = Container.AccountVaultTab, TabName = "Shields", Binding = BindingStatus.BoundToAccount };
        account.CraftingBank.Items[21] = new Item { ItemId = 21, Name = "Purified Eberron Dragonshard Fragment", ItemType = "Ingredient", Quantity = 250, Container = Container.CraftingBank };
        account.SaveChanges();
        File.WriteAllText(Path.Combine(Folder, "notes.json"), "{}");
    }

    public List<TroveCache> LoadAll() =>
        TroveCache.LoadForServer(Root, Server).Values.SelectMany(c => c.Values).SelectMany(t => t.Values).ToList();

    public void Dispose()
    {
        try { Directory.Delete(Root, true); } catch (IOException) { }
    }
}
