/*
 * Serves per-area map data from a disk cache under the data directory, going to the web service
 * only when a branch index has expired or an area version is not yet on disk. GetAreaAsync holds
 * the single gate and resolves the branch index through GetIndexAsync, which keeps a BranchState
 * in memory, loads it from disk on first use and refreshes it once its max-age has passed. It then
 * maps the area key to a version name and either reads that version's file or downloads it. Files
 * are written through a temporary file and a rename. Read, parse and write failures are logged and
 * become null or an older kept copy, never an exception for the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace 챑
{
    // Fetches area data into a local cache. Two cache-control rules are enforced:
    //   - a branch index keeps its own max-age; nothing is re-requested before it expires
    //   - a refresh goes out with If-None-Match; a 304 only moves the expiry on, the body is
    //     neither transferred nor re-written
    internal sealed class AreaDataCache : IDisposable
    {
        private const string BaseUrl = "https://data.areacache.example/";  // every download URL starts with it
        private const string LiveBranch = "areas";                         // the live branch
        private const string PreviewBranch = "areas-preview";              // the pre-release branch
        private const string IndexFileName = "index.json";                 // one per branch
        private const string MetaFileName = "index.meta.json";             // the fetch's HTTP metadata: cache tag, expiry window

        private static readonly TimeSpan DefaultMaxAge = TimeSpan.FromHours(1);      // used when no max-age comes back
        private static readonly TimeSpan RetryDelay = TimeSpan.FromMinutes(5);       // retry window when a request could not be completed
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(10);  // per-request ceiling, so nothing waits on a stalled download

        private readonly string baseUrl;                                   // BaseUrl unless the settings name another service
        private readonly string cacheRoot;                                 // the "collector" directory below the data directory
        private readonly Action<string> log;                               // diagnostics; a no-op when no logger is given
        private readonly HttpClient http;
        private readonly SemaphoreSlim gate = new(1, 1);                   // serializes area loads, index refreshes and cache clearing
        private readonly Dictionary<string, BranchState> branches = [];    // per-branch snapshot, built on first use
        private bool lastWriteSaved;                                       // whether the latest WriteAtomic reached its target

        public AreaDataCache(string dataDir, Action<string> debugLog, string? serviceUrl = null)
        {
            // Both branches and all their area folders live under this one directory, which
            // ClearAsync deletes whole.
            cacheRoot = Path.Combine(dataDir, "collector");
            baseUrl = string.IsNullOrEmpty(serviceUrl) ? BaseUrl : serviceUrl.TrimEnd('/') + "/";
            log = debugLog ?? (static _ => { });

            // Proxy lookup is off and compressed responses are decoded automatically, so the
            // bodies read below are already plain text.
            http = new HttpClient(new HttpClientHandler
            {
                UseProxy = false,
                AutomaticDecompression = DecompressionMethods.All
            })
            {
                Timeout = RequestTimeout
            };
            http.DefaultRequestHeaders.UserAgent.TryParseAdd($"Mapster/{typeof(AreaDataCache).Assembly.GetName().Version}");
        }

        // Area ids in 0x79000000-0x79FFFFFF are shifted down by 0x09000000; the key is "0x" plus eight upper-case hex digits.
        internal static string FormatAreaKey(uint areaId)
        {
            // Example: 0x79000010 becomes 0x70000010 and is returned as "0x70000010"; an id
            // outside the range, such as 0x12345678, is used unchanged.
            uint key = areaId >= 2030043136 && areaId < 2046820352 ? areaId - 150994944 : areaId;

            return "0x" + key.ToString("X8", CultureInfo.InvariantCulture);
        }

        public async Task<AreaSpawns?> GetAreaAsync(uint areaId, bool preview)
        {
            string branch = preview ? PreviewBranch : LiveBranch;
            string key = FormatAreaKey(areaId);

            // Only one load runs at a time. The index refresh, file read, download and prune below
            // all happen under the gate, which is also what keeps the branches dictionary
            // consistent.
            await gate.WaitAsync().ConfigureAwait(false);
            try
            {
                AreaIndex? index = await GetIndexAsync(branch).ConfigureAwait(false);
                // If there is no index (never fetched and the refresh failed), no areas map, or
                // the key is not in it, the result is null and nothing more is requested.
                if (index?.Areas == null || !index.Areas.TryGetValue(key, out string? version))
                {
                    return null;
                }

                // The version names are interpolated into paths; kill path traversal on them.
                if (!IsValidVersion(version))
                {
                    log($"ignoring malformed version '{version}' for {key}");
                    return null;
                }

                // The cached copy is immutable for its version name: read it and go, no network.
                string entryDir = Path.Combine(cacheRoot, branch, key);
                string entryFile = Path.Combine(entryDir, version + ".json");
                // ReadJson gives null both for a missing file and for one that does not parse, so
                // a damaged cached copy is downloaded again.
                AreaSpawns? cached = ReadJson<AreaSpawns>(entryFile);
                if (cached != null)
                {
                    return cached;
                }

                // Not cached (different environment than before, or version updated) — fetch from the network.
                string? body = await DownloadStringAsync($"{baseUrl}{branch}/{key}/{version}.json").ConfigureAwait(false);
                // body is null when the request failed or returned a non-success status; a body
                // that deserializes to null is handled the same way.
                AreaSpawns? fresh = body == null ? null : ParseJson<AreaSpawns>(body);

                // The body did not parse: fall back to the newest copy of this entry on disk.
                if (fresh == null)
                {
                    // This is also reached after a failed download; it is null when no copy of
                    // this entry was ever stored.
                    return ReadNewest(entryDir);
                }

                WriteAtomic(entryDir, entryFile, body!); // save it before handing it over (body is non-null here)
                if (lastWriteSaved)
                {
                    Prune(entryDir, entryFile);          // fresh payload: prune every other cached version of this entry
                }

                return fresh;
            }
            finally
            {
                gate.Release();
            }
        }

        public async Task ClearAsync()
        {
            await gate.WaitAsync().ConfigureAwait(false);
            try
            {
                // With the memory state gone, the next GetBranchState reads from disk again; after
                // the delete it finds nothing, so the index is refetched without an If-None-Match
                // header.
                branches.Clear();
                try
                {
                    if (Directory.Exists(cacheRoot))
                    {
                        Directory.Delete(cacheRoot, true);
                    }
                }
                catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
                {
                    // A failed delete is only logged; the memory state is already dropped, so any
                    // files left behind are read back on next use.
                    log($"clear {cacheRoot}: {ex.Message}");
                }
            }
            finally
            {
                gate.Release();
            }
        }

        private async Task<string?> DownloadStringAsync(string url)
        {
            try
            {
                using HttpResponseMessage response = await http.GetAsync(url).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }

                // Any non-success status ends here with null, after logging.
                log($"{url}: HTTP {(int)response.StatusCode}");
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                // The client's Timeout surfaces as TaskCanceledException, so a stalled download
                // ends here after ten seconds.
                log($"{url} unreachable: {ex.Message}");
            }

            return null;
        }

        private async Task RefreshIndexAsync(string branch, BranchState state, DateTime now)
        {
            try
            {
                using HttpRequestMessage request = new(HttpMethod.Get, $"{baseUrl}{branch}/{IndexFileName}");
                // The validator is sent only when an index body is held in memory, so a 304 always
                // has a body to keep serving.
                if (state.Index != null && EntityTagHeaderValue.TryParse(state.Meta?.ETag, out EntityTagHeaderValue? tag))
                {
                    request.Headers.IfNoneMatch.Add(tag);
                }

                using HttpResponseMessage response = await http.SendAsync(request).ConfigureAwait(false);

                // Example: Cache-Control max-age=600 gives 600; a response without max-age gives
                // 3600. Both the 304 and the 200 path store this value.
                TimeSpan age = response.Headers.CacheControl?.MaxAge ?? DefaultMaxAge;
                int maxAge = (int)age.TotalSeconds;

                if (response.StatusCode == HttpStatusCode.NotModified)
                {
                    // Same snapshot: only the expiry window advances, its body is already on disk
                    (state.Meta ??= new CacheInfo()).FetchedUtc = now;
                    state.Meta!.MaxAgeSeconds = maxAge;
                    // Only the metadata file is rewritten; the index file and the stored ETag stay
                    // as they were.
                    WriteMeta(branch, state.Meta!);
                    return;
                }

                // 403/404: the branch has no index; it is cached as empty.
                if (response.StatusCode is HttpStatusCode.Forbidden or HttpStatusCode.NotFound)
                {
                    // With an empty index every area lookup on this branch returns null until the
                    // default hour passes. No ETag is stored, so the next refresh is
                    // unconditional.
                    state.Index = new AreaIndex();
                    state.Meta = new CacheInfo
                    {
                        FetchedUtc = now,
                        MaxAgeSeconds = (int)DefaultMaxAge.TotalSeconds
                    };
                    WriteAtomic(Path.Combine(cacheRoot, branch), Path.Combine(cacheRoot, branch, IndexFileName), JsonConvert.SerializeObject(state.Index));
                    WriteMeta(branch, state.Meta!);
                    return;
                }

                if (!response.IsSuccessStatusCode)
                {
                    log($"{branch} index: HTTP {(int)response.StatusCode}");
                    // Index and Meta stay unchanged. GetIndexAsync keeps serving the old copy, or
                    // null, and does not ask again for five minutes.
                    state.NextCheckUtc = now + RetryDelay;
                    return;
                }

                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                AreaIndex? parsed = ParseJson<AreaIndex>(body);
                if (parsed == null)
                {
                    state.NextCheckUtc = now + RetryDelay; // body did not parse: keep the old copy, retry later
                    return;
                }

                // Body first, metadata last: if saving the body fails, the previous snapshot stays
                // authoritative — writing the metadata first would advance the validator or the
                // expiry window past a body that never reached disk.
                state.Index = parsed;
                // The ETag is stored in header form, with its quotes and any W/ prefix, so
                // EntityTagHeaderValue.TryParse can read it back on the next refresh.
                state.Meta = new CacheInfo
                {
                    ETag = response.Headers.ETag?.ToString(),
                    FetchedUtc = now,
                    MaxAgeSeconds = maxAge
                };
                WriteAtomic(Path.Combine(cacheRoot, branch), Path.Combine(cacheRoot, branch, IndexFileName), body);
                if (lastWriteSaved)
                {
                    WriteMeta(branch, state.Meta!);
                }
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                log($"{branch} index unreachable: {ex.Message}");
                // Network errors and timeouts get the same five-minute back-off as bad statuses
                // and unparsable bodies.
                state.NextCheckUtc = now + RetryDelay;
            }
        }

        /// <summary>Branch state: index and metadata loaded from disk on first use.</summary>
        private BranchState GetBranchState(string branch)
        {
            // Only GetIndexAsync calls this, and always under the gate, so the plain Dictionary
            // needs no locking of its own. A missing or unreadable file leaves Index or Meta null,
            // which GetIndexAsync treats as expired.
            if (!branches.TryGetValue(branch, out BranchState? state))
            {
                state = new BranchState();
                state.Index = ReadJson<AreaIndex>(Path.Combine(cacheRoot, branch, IndexFileName));
                state.Meta = ReadJson<CacheInfo>(Path.Combine(cacheRoot, branch, MetaFileName));
                branches[branch] = state;
            }

            return state;
        }

        private AreaSpawns? ReadNewest(string entryDir)
        {
            if (!Directory.Exists(entryDir))
            {
                return null;
            }

            // Files are ordered by last write time, not by version name, so the most recently
            // saved copy wins; after a successful Prune normally only one file is left.
            FileInfo? newest = new DirectoryInfo(entryDir).GetFiles("*.json")
                .OrderByDescending(file => file.LastWriteTimeUtc)
                .FirstOrDefault();

            return newest != null ? ReadJson<AreaSpawns>(newest.FullName) : null;
        }

        private void WriteMeta(string branch, CacheInfo meta)
        {
            string branchDir = Path.Combine(cacheRoot, branch);
            WriteAtomic(branchDir, Path.Combine(branchDir, MetaFileName), JsonConvert.SerializeObject(meta));
        }

        private void WriteAtomic(string directory, string path, string contents)
        {
            try
            {
                // The target is replaced only after the whole text has been written to the .tmp
                // file, and the move overwrites any earlier copy.
                lastWriteSaved = false;
                Directory.CreateDirectory(directory);
                string tempPath = path + ".tmp";
                File.WriteAllText(tempPath, contents);
                File.Move(tempPath, path, true);
                lastWriteSaved = true;
            }
            catch (IOException ex)
            {
                // Failures are logged and swallowed; lastWriteSaved stays false for callers that
                // check it.
                log($"save {path}: {ex.Message}");
            }
            catch (UnauthorizedAccessException ex)
            {
                log($"save {path}: {ex.Message}");
            }
        }

        private void Prune(string directory, string keepPath)
        {
            try
            {
                foreach (string file in Directory.GetFiles(directory, "*.json"))
                {
                    // The kept file is matched by full path, ignoring case; every other .json in
                    // the folder is deleted.
                    if (!string.Equals(file, keepPath, StringComparison.OrdinalIgnoreCase))
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (IOException ex)
            {
                log($"prune {directory}: {ex.Message}");
            }
            catch (UnauthorizedAccessException ex)
            {
                log($"prune {directory}: {ex.Message}");
            }
        }

        private T? ReadJson<T>(string path) where T : class
        {
            try
            {
                // A missing file gives null without logging; a file that cannot be read is logged
                // and also gives null.
                return File.Exists(path) ? ParseJson<T>(File.ReadAllText(path)) : null;
            }
            catch (IOException ex)
            {
                log($"read {path}: {ex.Message}");
                return null;
            }
        }

        private T? ParseJson<T>(string json) where T : class
        {
            try
            {
                // Malformed JSON is caught below; a document that is the JSON literal null also
                // yields null.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException ex)
            {
                log($"unreadable {typeof(T).Name}: {ex.Message}");
                return null;
            }
        }

        private static bool IsValidVersion(string version)
        {
            // Example: "3f9a0c" passes, while "../3f", "v1" and a 65-character string fail, so a
            // version name can never bring separators or dots into a path.
            return !string.IsNullOrEmpty(version) && version.Length <= 64 && version.All(Uri.IsHexDigit);
        }

        private async Task<AreaIndex?> GetIndexAsync(string branch)
        {
            // Fresh enough: nothing is sent. Expired: refresh with If-None-Match, unless a recent
            // failure is still backing off.
            BranchState state = GetBranchState(branch);
            DateTime now = DateTime.UtcNow;
            // Example: fetched at 12:00 with MaxAgeSeconds 3600, the index is served from memory
            // until just before 13:00. The comparison is strict, so at exactly 13:00 a refresh is
            // due.
            if (state.Index != null && state.Meta != null
                && state.Meta.FetchedUtc.AddSeconds(state.Meta.MaxAgeSeconds) > now)
            {
                return state.Index; // within its max-age: current copy stands
            }
            // NextCheckUtc starts at DateTime.MinValue, so a branch with no recent failure goes
            // straight to a refresh; during a back-off the result may be null.
            if (now < state.NextCheckUtc)
            {
                return state.Index; // recent failure: backed off
            }

            await RefreshIndexAsync(branch, state, now).ConfigureAwait(false);
            // Whatever the refresh did, the in-memory index is returned: new, unchanged, or still
            // null.
            return state.Index;
        }

        public void Dispose()
        {
            // Nothing on disk is touched here; the cache files stay for the next instance.
            http.Dispose();
            gate.Dispose();
        }

        /// <summary>
        /// Per-branch memory: the last index that parsed, its HTTP metadata, and the time before
        /// which no refresh is attempted.
        /// </summary>
        private sealed class BranchState
        {
            public AreaIndex? Index { get; set; }

            public CacheInfo? Meta { get; set; }

            /// <summary>
            /// This value is never reset on success. It only matters once the index has expired
            /// again, and by then it lies in the past.
            /// </summary>
            public DateTime NextCheckUtc { get; set; }
        }
    }
}
