using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using log4net;
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

/// <summary>
/// One cache file of the recorder: an account's shared banks, or a character's inventory or
/// banks. The file is <c>&lt;root&gt;/&lt;server&gt;/&lt;subscription&gt;/account.json</c>,
/// <c>&lt;name&gt;-&lt;id&gt;-inventory.json</c> or <c>&lt;name&gt;-&lt;id&gt;-bank.json</c>; writes
/// go through a mutex named after the file, and a watching cache reloads when another process
/// writes it.
/// </summary>
public abstract class TroveCache : IDisposable
{
    public enum CacheType
    {
        Account,
        CharacterInventory,
        CharacterBank
    }

    public const int CurrentSchemaVersion = 2;

    /// <summary>Called after a watched file was reloaded.</summary>
    public static Action _modifiedCallback;

    protected object _searchLock = new object();
    private Mutex _fileMutex;
    private FileSystemWatcher _watcher;
    private CacheMode _mode = CacheMode.Watching;
    private string _lastWritten;

    protected TroveCache(Mutex fileMutex)
    {
        _fileMutex = fileMutex;
    }

    public string Server { get; set; }
    public string SubscriptionKeyHash { get; set; }
    [JsonIgnore] public string SubscriptionAlias { get; set; }
    [JsonIgnore] public string SourceFile { get; set; }
    public int? UsedCapacity { get; set; }
    public int? MaxCapacity { get; set; }
    public int SchemaVersion { get; set; }
    public DateTime LastUpdated { get; set; }

    public abstract CacheType Type();
    protected abstract void UpdateContent(TroveCache updatedContent);
    public abstract IEnumerable<Item> Search(Func<Item, bool> predicate);
    public abstract Item RemoveFirst(Func<Item, bool> predicate);
    public abstract int Count();
    public abstract string DisplayText();
    public abstract string FullNodePath();
    public abstract string Key();

    public void SetMode(CacheMode mode)
    {
        _mode = mode;
        if (mode == CacheMode.Live)
            StopWatching();
        else
            StartWatching();
    }

    /// <summary>Writes the cache to its file.</summary>
    public void SaveChanges()
    {
        if (string.IsNullOrEmpty(SourceFile))
            return;
        string json;
        lock (_searchLock)
        {
            SchemaVersion = CurrentSchemaVersion;
            json = JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        Directory.CreateDirectory(Path.GetDirectoryName(SourceFile));
        var owned = Acquire();
        try
        {
            var temp = SourceFile + ".tmp";
            File.WriteAllText(temp, json, new UTF8Encoding(false));
            _lastWritten = json;
            if (File.Exists(SourceFile))
                File.Replace(temp, SourceFile, null);
            else
                File.Move(temp, SourceFile);
        }
        finally
        {
            if (owned)
                _fileMutex.ReleaseMutex();
        }
    }

    public void Dispose()
    {
        StopWatching();
        _fileMutex?.Dispose();
        _fileMutex = null;
    }

    /// <summary>The cache type a file name stands for, or null for any other file.</summary>
    public static CacheType? CacheTypeFromFileName(string file)
    {
        var name = Path.GetFileName(file ?? string.Empty);
        if (name.Equals("account.json", StringComparison.OrdinalIgnoreCase))
            return CacheType.Account;
        if (name.EndsWith("-inventory.json", StringComparison.OrdinalIgnoreCase))
            return CacheType.CharacterInventory;
        if (name.EndsWith("-bank.json", StringComparison.OrdinalIgnoreCase))
            return CacheType.CharacterBank;
        return null;
    }

    /// <summary>The character a cache belongs to; 0 for the account cache.</summary>
    public static ulong GetCharacterId(TroveCache cache)
    {
        switch (cache)
        {
            case TroveCharacterInventoryCache inventory:
                return inventory.CharacterId;
            case TroveCharacterBankCache bank:
                return bank.CharacterId;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Loads every cache file of a server: subscription, then character id (0 for the account),
    /// then cache type.
    /// </summary>
    public static Dictionary<string, Dictionary<ulong, Dictionary<CacheType, TroveCache>>> LoadForServer(string root, string server)
    {
        var result = new Dictionary<string, Dictionary<ulong, Dictionary<CacheType, TroveCache>>>();
        var serverFolder = Path.Combine(root ?? string.Empty, server ?? string.Empty);
        if (string.IsNullOrWhiteSpace(server) || !Directory.Exists(serverFolder))
            return result;

        foreach (var folder in Directory.GetDirectories(serverFolder))
        {
            var subscription = Path.GetFileName(folder);
            foreach (var file in Directory.GetFiles(folder, "*.json"))
            {
                var type = CacheTypeFromFileName(file);
                if (type == null)
                    continue;
                var cache = LoadFromFile(file, type.Value, false);
                if (cache == null)
                    continue;
                cache.Server ??= server;
                cache.SubscriptionKeyHash ??= subscription;
                if (!result.TryGetValue(subscription, out var characters))
                    result[subscription] = characters = new Dictionary<ulong, Dictionary<CacheType, TroveCache>>();
                var characterId = GetCharacterId(cache);
                if (!characters.TryGetValue(characterId, out var caches))
                    characters[characterId] = caches = new Dictionary<CacheType, TroveCache>();
                if (caches.TryGetValue(type.Value, out var previous))
                    previous.Dispose();
                caches[type.Value] = cache;
            }
        }

        return result;
    }

    /// <summary>
    /// Reads a cache file, or starts an empty cache when the file does not exist yet. Legacy bank
    /// layouts are converted; with saveMigration the converted file is written back.
    /// </summary>
    public static TroveCache LoadFromFile(string file, CacheType type, bool saveMigration)
    {
        var mutex = CreateMutex(file);
        TroveCache cache = null;
        string content = null;
        var owned = Acquire(mutex);
        try
        {
            if (File.Exists(file))
                content = File.ReadAllText(file);
        }
        catch (Exception ex)
        {
            _logger.Warn("Could not read cache file " + file, ex);
        }
        finally
        {
            if (owned)
                mutex.ReleaseMutex();
        }

        if (!string.IsNullOrWhiteSpace(content))
        {
            try
            {
                cache = Deserialize(content, type);
            }
            catch (Exception ex)
            {
                _logger.Warn("Could not parse cache file " + file, ex);
                mutex.Dispose();
                return null;
            }
        }

        var isNew = cache == null;
        cache ??= Create(type, mutex);
        cache._fileMutex = mutex;
        cache.SourceFile = file;

        if (!isNew && cache.SchemaVersion < CurrentSchemaVersion)
        {
            if (cache is TroveAccountCache account)
                LegacyBankConverter.ConvertIfLegacy(account, content);
            else if (cache is TroveCharacterBankCache bank)
                LegacyBankConverter.ConvertIfLegacy(bank, content);
            cache.SchemaVersion = CurrentSchemaVersion;
            if (saveMigration)
                cache.SaveChanges();
        }
        else if (isNew)
        {
            cache.SchemaVersion = CurrentSchemaVersion;
        }

        cache.StartWatching();
        return cache;
    }

    private static TroveCache Create(CacheType type, Mutex mutex)
    {
        switch (type)
        {
            case CacheType.Account:
                return new TroveAccountCache(mutex);
            case CacheType.CharacterInventory:
                return new TroveCharacterInventoryCache(mutex);
            default:
                return new TroveCharacterBankCache(mutex);
        }
    }

    private static TroveCache Deserialize(string content, CacheType type)
    {
        switch (type)
        {
            case CacheType.Account:
                return JsonConvert.DeserializeObject<TroveAccountCache>(content);
            case CacheType.CharacterInventory:
                return JsonConvert.DeserializeObject<TroveCharacterInventoryCache>(content);
            default:
                return JsonConvert.DeserializeObject<TroveCharacterBankCache>(content);
        }
    }

    private static Mutex CreateMutex(string file)
    {
        var path = Path.GetFullPath(file).ToLowerInvariant();
        uint hash = 2166136261;
        foreach (var c in path)
            hash = (hash ^ c) * 16777619;
        try
        {
            return new Mutex(false, "TroveCache_" + hash.ToString("X8"));
        }
        catch (Exception)
        {
            return new Mutex(false);
        }
    }

    private bool Acquire() => Acquire(_fileMutex);

    private static bool Acquire(Mutex mutex)
    {
        if (mutex == null)
            return false;
        try
        {
            return mutex.WaitOne(TimeSpan.FromSeconds(10));
        }
        catch (AbandonedMutexException)
        {
            return true;
        }
    }

    private void StartWatching()
    {
        if (_mode == CacheMode.Live || _watcher != null || string.IsNullOrEmpty(SourceFile))
            return;
        var folder = Path.GetDirectoryName(SourceFile);
        if (!Directory.Exists(folder))
            return;
        try
        {
            _watcher = new FileSystemWatcher(folder, Path.GetFileName(SourceFile))
            {
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.Size
            };
            _watcher.Changed += (_, _) => Reload();
            _watcher.Renamed += (_, e) =>
            {
                if (string.Equals(e.FullPath, SourceFile, StringComparison.OrdinalIgnoreCase))
                    Reload();
            };
            _watcher.EnableRaisingEvents = true;
        }
        catch (Exception ex)
        {
            _logger.Warn("Could not watch cache file " + SourceFile, ex);
        }
    }

    private void StopWatching()
    {
        _watcher?.Dispose();
        _watcher = null;
    }

    /// <summary>Rereads the file after another process wrote it.</summary>
    private void Reload()
    {
        if (_mode == CacheMode.Live)
            return;
        string content = null;
        var owned = Acquire();
        try
        {
            content = File.Exists(SourceFile) ? File.ReadAllText(SourceFile) : null;
        }
        catch (IOException)
        {
        }
        finally
        {
            if (owned)
                _fileMutex.ReleaseMutex();
        }

        // A change this cache wrote itself is not read back.
        if (string.IsNullOrWhiteSpace(content) || content == _lastWritten)
            return;
        try
        {
            var updated = Deserialize(content, Type());
            if (updated == null)
                return;
            if (updated.SchemaVersion < CurrentSchemaVersion)
            {
                if (updated is TroveAccountCache account)
                    LegacyBankConverter.ConvertIfLegacy(account, content);
                else if (updated is TroveCharacterBankCache bank)
                    LegacyBankConverter.ConvertIfLegacy(bank, content);
            }
            lock (_searchLock)
            {
                UsedCapacity = updated.UsedCapacity;
                MaxCapacity = updated.MaxCapacity;
                LastUpdated = updated.LastUpdated;
                UpdateContent(updated);
            }
        }
        catch (JsonException)
        {
            // A half-written file; the next change event reads it again.
            return;
        }

        _modifiedCallback?.Invoke();
    }

    private static readonly ILog _logger = LogManager.GetLogger("TroveCache");
}
