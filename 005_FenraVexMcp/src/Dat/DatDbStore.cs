using System;
using System.Data.Common;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Dat;

/// <summary>
/// Downloads, verifies, and caches the dat relational SQLite DB from the pinned
/// fenravex-data source.
/// </summary>
/// <remarks>
/// <para>Resolution order on EnsureAsync():</para>
/// <list type="number">
/// <item>DH_DAT_DB_PATH env var (power-user override / dev).</item>
/// <item>If a cached DB already exists AND it's within the polling interval, return immediately
/// without hitting the network — keeps repeated tool calls during a single agent session off
/// the wire.</item>
/// <item>Otherwise fetch manifest from {BaseUrl}latest.json. If the cached DB matches the
/// manifest sha256, return immediately.</item>
/// <item>If the file named in the manifest is already on disk and checksum-valid, use it.</item>
/// <item>Download new dat-{ver}.sqlite3 to a tmp file, checksum-verify, atomically replace.</item>
/// </list>
/// <para>Network traffic: at most 1 manifest GET per polling window (30 min by default).</para>
/// </remarks>
internal sealed class DatDbStore
{
    private const string DefaultBaseUrl = "https://data.example/data/";
    private static readonly TimeSpan DefaultCheckInterval = TimeSpan.FromMinutes(30);

    private readonly string _baseUrl;
    private readonly string _cacheDir;
    private readonly HttpClient _http;
    private readonly TimeSpan _checkInterval;
    private readonly SemaphoreSlim _gate = new(1, 1);

    private string? _dbPath;
    private string? _version;
    private string? _sha256;
    private DateTime _lastCheckUtc;

    public DatDbStore(string? baseUrl = null, string? cacheDir = null, HttpClient? http = null, TimeSpan? checkInterval = null)
    {
        // Normalizes to exactly one trailing slash so later concatenations like BaseUrl +
        // "latest.json" form valid URLs.
        // DH_DAT_BASE_URL points the download at another data server (e.g. one on this machine).
        _baseUrl = (baseUrl ?? Environment.GetEnvironmentVariable("DH_DAT_BASE_URL") ?? DefaultBaseUrl).TrimEnd('/') + "/";
        _cacheDir = cacheDir ?? Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "FenraVexData", "dat-cache");
        // Long timeout because the same client downloads the whole DB file, not just the small
        // manifest.
        _http = http ?? new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
        _checkInterval = checkInterval ?? DefaultCheckInterval;
    }

    public string CacheDirectory => _cacheDir;
    public string? Version => _version;
    public string? Sha256 => _sha256;

    public async Task<SqliteConnection> OpenAsync(CancellationToken ct = default)
    {
        var path = await EnsureAsync(ct).ConfigureAwait(false);
        // Read-only with a shared cache: the file is never written through this connection, and
        // connections in this process share one page cache.
        var cs = $"Data Source={path};Mode=ReadOnly;Cache=Shared";
        var conn = new SqliteConnection(cs);
        conn.Open();
        return conn;
    }

    public async Task<string> EnsureAsync(CancellationToken ct = default)
    {
        // Serializes the whole check/download sequence so concurrent tool calls in this process
        // never download or replace the file at the same time.
        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // 1) Hard env-var override wins unconditionally.
            var envPath = Environment.GetEnvironmentVariable("DH_DAT_DB_PATH");
            // An override path that does not exist falls through to the normal cache logic instead
            // of failing.
            if (!string.IsNullOrEmpty(envPath) && File.Exists(envPath))
            {
                // Version and Sha256 are left untouched in override mode, so they may describe an
                // earlier download or stay null.
                _dbPath = envPath;
                return _dbPath;
            }

            // 2) If we already have a cached path AND it's within the polling window,
            //    skip the manifest GET entirely. This is the common case during an
            //    active session.
            if (_dbPath is not null && File.Exists(_dbPath) && (DateTime.UtcNow - _lastCheckUtc) < _checkInterval)
            {
                return _dbPath;
            }

            // 3) Otherwise we need to verify the cache/refresh. Hit the manifest.
            var manifest = await GetManifestAsync(ct).ConfigureAwait(false);
            // Recorded after a successful manifest fetch only; if the fetch throws, the next call
            // retries the network immediately.
            _lastCheckUtc = DateTime.UtcNow;

            // Same checksum as what is already held, so the poll window simply restarts without
            // touching the disk.
            if (_dbPath is not null && File.Exists(_dbPath) && string.Equals(_sha256, manifest.Sha256, StringComparison.OrdinalIgnoreCase))
                return _dbPath;

            Directory.CreateDirectory(_cacheDir);

            // 4) If the file named in the manifest is already in the cache and
            //    checksum-valid, just point at it (e.g. server rolled back to an
            //    older identical build, or a previous client already pulled this one).
            var localPath = Path.Combine(_cacheDir, manifest.Filename);
            // Hashes the whole file, so this costs a full read of the DB but no download.
            if (File.Exists(localPath) && string.Equals(await ComputeSha256Async(localPath, ct).ConfigureAwait(false), manifest.Sha256, StringComparison.OrdinalIgnoreCase))
            {
                _dbPath = localPath;
                _version = manifest.ClientVersion;
                _sha256 = manifest.Sha256;
                return _dbPath;
            }

            // 5) Brand-new build — download to .download, verify checksum, atomically replace.
            var tmp = localPath + ".download";
            // Downloads to a side file so a partial or failed transfer never overwrites a good
            // cached DB.
            await DownloadAsync(_baseUrl + manifest.Filename, tmp, ct).ConfigureAwait(false);
            var actual = await ComputeSha256Async(tmp, ct).ConfigureAwait(false);
            // On mismatch the temp file is removed and the previously held path, if any, stays in
            // use for later calls.
            if (!string.Equals(actual, manifest.Sha256, StringComparison.OrdinalIgnoreCase))
            {
                TryDelete(tmp);
                throw new InvalidOperationException($"Dat DB checksum mismatch for {manifest.Filename} (expected {manifest.Sha256}, got {actual}).");
            }
            if (!TryReplace(tmp, localPath))
            {
                // Another stdio worker for the same client already holds the
                // file. Drop our tmp copy and defer to the existing one.
                TryDelete(tmp);
                // Falls back to the older DB this instance already held; with none, the caller
                // gets an error.
                if (_dbPath is not null && File.Exists(_dbPath)) return _dbPath;
                throw new IOException($"Could not install the downloaded dat DB at {localPath}; the file is in use.");
            }

            _dbPath = localPath;
            _version = manifest.ClientVersion;
            _sha256 = manifest.Sha256;
            return _dbPath;
        }
        finally
        {
            _gate.Release();
        }
    }

    private async Task<Manifest> GetManifestAsync(CancellationToken ct)
    {
        var json = await _http.GetStringAsync(_baseUrl + "latest.json", ct).ConfigureAwait(false);
        var manifest = JsonSerializer.Deserialize<Manifest>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        if (manifest is null || string.IsNullOrEmpty(manifest.Filename) || string.IsNullOrEmpty(manifest.ClientVersion) || string.IsNullOrEmpty(manifest.Sha256))
            throw new InvalidOperationException("latest.json is missing or malformed.");
        if (Path.IsPathRooted(manifest.Filename) || manifest.Filename.Split('/', '\\').Contains(".."))
            throw new InvalidOperationException("latest.json names an invalid file.");
        return manifest;
    }

    private async Task DownloadAsync(string url, string destPath, CancellationToken ct)
    {
        using var resp = await _http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct).ConfigureAwait(false);
        resp.EnsureSuccessStatusCode();
        using var src = await resp.Content.ReadAsStreamAsync(ct).ConfigureAwait(false);
        using var dst = new FileStream(destPath, FileMode.Create, FileAccess.Write, FileShare.None);
        await src.CopyToAsync(dst, ct).ConfigureAwait(false);
    }

    private static async Task<string> ComputeSha256Async(string path, CancellationToken ct)
    {
        using var sha = SHA256.Create();
        using var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        var hash = await sha.ComputeHashAsync(fs, ct).ConfigureAwait(false);
        return Convert.ToHexString(hash).ToLowerInvariant();
    }

    private sealed class Manifest
    {
        public string? Filename { get; set; }
        public string? ClientVersion { get; set; }
        public string? Sha256 { get; set; }
        [JsonPropertyName("PublishedAt")]
        public string? PublishedAt { get; set; }
    }

    // Atomically swap tmp over dest, tolerating the cross-instance race where
    // another stdio worker already replaced the file between our existence
    // check and our move. Both candidates are checksum-verified downloads, so
    // whichever copy we end up holding is correct. Returns true on a clean
    // replace; false if dest is held and we should defer to the existing file.
    private static bool TryReplace(string tmpPath, string destPath)
    {
        try
        {
            // Overwrite in a single move; fails with IOException or access denial while another
            // process has the destination open.
            File.Move(tmpPath, destPath, overwrite: true);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    private static void TryDelete(string path)
    {
        // Deletion failures are swallowed; a leftover .download file is overwritten by the next
        // download because it is created with FileMode.Create.
        try { if (File.Exists(path)) File.Delete(path); } catch { /* best effort */ }
    }
}
