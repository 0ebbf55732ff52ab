using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CalroZo.Trove.Common.Models;

/// <summary>
/// CSV export: writes every cached inventory, bank and shared-storage item
/// as one quoted CSV row.
/// </summary>
public static class CsvExporter
{
    /// <summary>File name for the character-inventory export.</summary>
    public const string InventoryFileName = "TroveExport.Inventory.csv";
    /// <summary>File name for the account-wide shared bank.</summary>
    public const string SharedBankFileName = "TroveExport.SharedBank.csv";
    /// <summary>File name for the account-wide shared crafting storage.</summary>
    public const string SharedCraftingFileName = "TroveExport.SharedCrafting.csv";

    private const string Header = "SubscriptionHash,Character,Location,Tab,Name,Quantity,Binding";

    /// <summary>
    /// Writes the export under <paramref name="folder"/>.
    /// </summary>
    /// <param name="caches">All sources to export.</param>
    /// <param name="folder">Target folder.</param>
    /// <param name="separateFiles">
    /// false → single InventoryFileName shared by every category;
    /// true  → InventoryFileName = character inventory and character banks,
    /// SharedBankFileName = account-wide shared bank,
    /// SharedCraftingFileName = account-wide crafting storage.
    /// </param>
    /// <returns>Path of every file written.</returns>
    public static List<string> Export(IEnumerable<TroveCache> caches, string folder, bool separateFiles)
    {
        // Creating the folder first lets every writer below open its file even when the folder
        // does not exist yet; an existing folder is left as it is.
        Directory.CreateDirectory(folder);

        var inventoryPath = Path.Combine(folder, InventoryFileName);
        var bankPath = Path.Combine(folder, SharedBankFileName);
        var craftingPath = Path.Combine(folder, SharedCraftingFileName);

        // Each writer starts with the header row, so even an empty cache list yields files holding
        // just the header.
        using var inventoryWriter = CreateWriter(inventoryPath);
        // In combined mode no bank or crafting file is created, so stale files from an earlier
        // separate export are left untouched.
        using var bankWriter = separateFiles ? CreateWriter(bankPath) : null;
        using var craftingWriter = separateFiles ? CreateWriter(craftingPath) : null;
        // Combined mode writes every category into the single shared file.
        var sharedBankWriter = bankWriter ?? inventoryWriter;
        // Crafting rows fall back to the inventory writer exactly like shared-bank rows, giving
        // one file in combined mode.
        var craftingStream = craftingWriter ?? inventoryWriter;

        // A cache matching more than one of the checks below has its rows written once per
        // matching type.
        foreach (TroveCache cache in caches)
        {
            // All non-alphanumerics stripped from the hash.
            var hash = Regex.Replace(cache.SubscriptionKeyHash ?? string.Empty, "[^a-zA-Z0-9]", string.Empty);

            // Character inventory uses the tab name, then the tab number as text, then an empty
            // cell.
            if (cache is TroveCharacterInventoryCache inventoryCache)
            {
                foreach (Item entry in Snapshot(inventoryCache.Inventory))
                    WriteRow(inventoryWriter, hash, inventoryCache.Name, "Inventory", entry.TabName ?? entry.Tab?.ToString() ?? string.Empty, entry);
            }

            // Either bank may be null; Snapshot turns that into no rows rather than an exception.
            if (cache is TroveCharacterBankCache bankCache)
            {
                // Character banks: personal bank and reincarnation bank (if present).
                foreach (Item entry in Snapshot(bankCache.PersonalBank?.Items.Values))
                    WriteRow(inventoryWriter, hash, bankCache.Name, "Bank", entry.TabName ?? "Unknown", entry);
                foreach (Item entry in Snapshot(bankCache.ReincarnationBank?.Items.Values))
                    WriteRow(inventoryWriter, hash, bankCache.Name, "Reincarnation Cache", entry.TabName ?? "Unknown", entry);
            }

            // Default tabs differ: shared bank rows fall back to "Unknown", crafting rows to
            // "Main".
            if (cache is TroveAccountCache accountCache)
            {
                // Account-level containers: one row per item, location "SharedBank" /
                // "SharedCrafting", character column "-".
                foreach (Item entry in Snapshot(accountCache.SharedBank?.Items.Values))
                    WriteRow(sharedBankWriter, hash, "-", "SharedBank", entry.TabName ?? "Unknown", entry);
                foreach (Item entry in Snapshot(accountCache.CraftingBank?.Items.Values))
                    WriteRow(craftingStream, hash, "-", "SharedCrafting", entry.TabName ?? "Main", entry);
            }
        }

        // The returned list names only files this call created, matching the writers opened above.
        if (!separateFiles)
            return new List<string> { inventoryPath };

        return new List<string> { inventoryPath, bankPath, craftingPath };
    }

    /// <summary>CSV-quotes a cell only when it contains a comma, quote or line break.</summary>
    public static string Escape(string? value)
    {
        // Null and empty both become an empty cell, so the two cannot be told apart in the output.
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        // Carriage returns and line feeds count too, since an unquoted break would split the row.
        if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            return value;

        // Embedded quotes are doubled inside the quoted cell; for example a"b becomes "a""b".
        return "\"" + value.Replace("\"", "\"\"") + "\"";
    }

    private static StreamWriter CreateWriter(string path)
    {
        // The UTF-8 encoding writes a byte-order mark, and line endings are a bare line feed on
        // every platform; an existing file is overwritten.
        var writer = new StreamWriter(path, false, new UTF8Encoding(true)) { NewLine = "\n" };
        writer.WriteLine(Header);
        return writer;
    }

    // Snapshot a live collection so the write survives concurrent updates.
    private static List<Item> Snapshot(IEnumerable<Item>? items)
        => items == null ? new List<Item>() : items.Where(item => item != null).ToList();

    /// <summary>
    /// The subscription hash goes out unescaped; the caller has already reduced it to letters and
    /// digits.
    /// </summary>
    private static void WriteRow(StreamWriter writer, string subscription, string character, string location, string tab, Item item)
    {
        writer.WriteLine(string.Join(",",
            subscription,
            Escape(character),
            Escape(location),
            Escape(tab),
            Escape(item.Name),
            (item.Quantity ?? 1).ToString(),
            BindingLabel(item.Binding)));
    }

    /// <summary>
    /// Any unmatched or null binding is labelled "None".
    /// </summary>
    private static string BindingLabel(BindingStatus? binding) => binding switch
    {
        BindingStatus.BoundToAccount => "BtA",
        BindingStatus.BoundToCharacter => "BtC",
        _ => "None",
    };
}
