/*
 * Updates the plugins under a root directory by comparing each local *.metadata file with metadata
 * downloaded from that plugin's update source, then installing a checksum-verified zip of a newer
 * allowed version. Main drives the run. GetInstalledPlugins scans the metadata files, and
 * GetMetadata fetches remote metadata only from an HTTPS URL on the fixed host and bucket path.
 * UpdatePlugin downloads and verifies the archive, extracts it, and rewrites plugin.metadata once
 * the extracted DLL reports the wanted version. GetVersion reads that DLL's product version before
 * and after extraction. Progress is appended to a log file, and standard output ends with the
 * updated-plugin count followed by their comma-joined names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DH.PluginPatcher.Model;
using System.Net.Http;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DH.PluginPatcher
{
    class Program
    {

        /// <summary>
        /// GetMetadata requires an exact host match and a LocalPath that starts with HostBucket.
        /// The slash at each end makes the prefix match a whole path segment, so a bucket whose
        /// name merely begins the same way is rejected.
        /// </summary>
        static readonly string ValidHost = "s3.amazonaws.com";
        static readonly string HostBucket = "/downloads.plugin-host.example/";
        /// <summary>
        /// This is a relative path, so the log lands in the current working directory. It is only
        /// ever appended to.
        /// </summary>
        static string _logFile = "patcherlog.txt";

        /// <summary>
        /// File.AppendAllText creates the file on first use. Nothing here catches write errors, so
        /// they propagate to the caller.
        /// </summary>
        public static void Log(string logMessage)
        {
            File.AppendAllText(_logFile, logMessage + Environment.NewLine);
        }

        /// <summary>
        /// Takes exactly two arguments, the plugin root directory and the framework version. Any
        /// argument failure returns before the final count is printed, so callers see no count line
        /// on standard output.
        /// </summary>
        static async Task Main(string[] args)
        {
            if (args.Length != 2)
            {
                var argError = $"You must pass in the root plugin directory as a string argument and also the current DH Version.";
                Log(argError);
                Console.WriteLine(argError);
                return;
            }

            // Check if the input string is null or empty
            if (string.IsNullOrWhiteSpace(args[0]))
            {
                var argError = $"The root plugin directory path is invalid: {args[0]}";
                Log(argError);
                Console.WriteLine(argError);
                return;
            }

            // Check if the input string is null or empty
            if(string.IsNullOrWhiteSpace(args[1]))
            {
                var argError = $"The current FenraVex Version is invalid: {args[1]}";
                Log(argError);
                Console.WriteLine(argError);
                return;
            }

            // With a single element, Path.Combine returns that element, so currentPath is args[0]
            // as given.
            var currentPath = Path.Combine([args[0]]);
            var currentFrameworkVersion = args[1];

            Log($"Root Path Set: {currentPath}");
            Log($"Current Framework Version Set: {currentFrameworkVersion}");

            if (!Directory.Exists(currentPath))
            {
                var argError = $"The root plugin directory path is invalid: {currentPath}";
                Log(argError);
                Console.Error.WriteLine(argError);
                return;
            }

            // Returns null when no metadata file exists, and an empty list when none of the files
            // parse. Both cases end the run at the next check without printing a count.
            var installedPlugins = GetInstalledPlugins(currentPath);
            var UpdatedPlugins = new List<PluginMetadata>();
            Log($"Currently Installed Plugin Count: {installedPlugins?.Count()}");

            // Only loop if there are installed plugins.
            if (installedPlugins == null || installedPlugins.Count == 0)
            {
                return;
            }

            // fix the path used for extraction
            var fixedRootPathForExtraction = currentPath.Replace("plugins" + Path.DirectorySeparatorChar, string.Empty);
            foreach (var plugin in installedPlugins)
            {
                // Plugins are processed one at a time; each remote metadata download finishes
                // before the next plugin starts.
                var pugMetadata = await GetMetadata(plugin);

                // Watch for invalid metadata before continuing
                if (pugMetadata == null)
                {
                    Log($"Could not locate Plugin Meta for: {plugin.PluginName}");
                    continue;
                }

                // Skip if the currently installed version matches the latest provider version.
                if (plugin.CurrentVersion == pugMetadata.CurrentVersion)
                {
                    continue;
                }

                // The framework version is parsed per plugin, so a bad value is logged once for
                // every plugin that reaches this point and none of them are updated.
                if(!Version.TryParse(currentFrameworkVersion, out Version parsedFrameworkVersion))
                {
                    var argError = $"Could not parse FenraVex version {currentFrameworkVersion}";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    continue;
                }

                // Loop from lates version to oldest to start updating loaded plugins.
                foreach (var allowedVersion in pugMetadata.AllowedVersions.AsEnumerable().Reverse())
                {
                    
                    var allowedVersionParsed = Version.Parse(allowedVersion.Version);
                    var installed = Version.Parse(plugin.CurrentVersion);

                    // Enough checks, wwe are up to date and should increment down the list.
                    if (installed >= allowedVersionParsed)
                    {
                        // logging for debug
                        Log($"{plugin.PluginName}: {installed} >= {allowedVersionParsed}");
                        continue;
                    }

                    // if we don't have proper framework check, then we update
                    var updateNow = (allowedVersion.Version == pugMetadata.CurrentVersion);
                    
                    if(!string.IsNullOrWhiteSpace(allowedVersion.MinimumFrameworkVersion))
                    {
                        if (Version.Parse(allowedVersion.MinimumFrameworkVersion) <= parsedFrameworkVersion)
                        {
                            Log($"{allowedVersion.MinimumFrameworkVersion} allows for updating.");
                            updateNow = true;
                        }
                        else
                        {
                            Log($"{allowedVersion.MinimumFrameworkVersion} is greater then currently installed FenraVex version.");
                            updateNow = false;
                        }
                    }

                    // If we can update, check version and continue looping away!
                    if (updateNow)
                    {
                        Log($"{plugin.PluginName} Version doesn't match cloud: {plugin.CurrentVersion} {pugMetadata.CurrentVersion}");
                        // .Result waits for the update to finish before the loop goes on. A false
                        // result moves on to the next older entry. A true result records the local
                        // metadata object, whose name is printed at the end.
                        var result = UpdatePlugin(pugMetadata, allowedVersion.Version, fixedRootPathForExtraction).Result;
                        if (result)
                        {
                            Log($"Updated Plugin: {plugin.PluginName} to {allowedVersion.Version}");
                            UpdatedPlugins.Add(plugin);
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        Log($"Not Updating {plugin.PluginName}");
                        continue;
                    }
                }
            }

            // These names form the second output line, after the count line.
            var dlls = string.Join(",", UpdatedPlugins.Select(x => { return x.PluginName; }).ToList());
            Log($"Updated Plugin Count: {UpdatedPlugins.Count}");
            Console.WriteLine(UpdatedPlugins.Count);
            Console.WriteLine(dlls);
        }

        /// <summary>
        /// Returns true only when the download succeeds, its SHA-512 matches the entry's checksum,
        /// extraction completes, and the extracted DLL then reports exactly desiredVersion. In that
        /// case the remote metadata, with CurrentVersion set to the new version, is saved as the
        /// plugin's plugin.metadata. Every guard that fails returns false, and so does a version
        /// mismatch after extraction.
        /// </summary>
        private static async Task<bool> UpdatePlugin(PluginMetadata providerMetadata, string desiredVersion, string destinationPath)
        {
            Log($"Updating: {providerMetadata.PluginName}");
            var pluginUpdateResult = false;
            var httpClient = new HttpClient();

            // Picks the first entry whose version string equals desiredVersion. Main passes a
            // version taken from this same list.
            var providerSourceVersion = providerMetadata.AllowedVersions?.Where(v => v.Version == desiredVersion).FirstOrDefault();
            if (providerSourceVersion != null)
            {
             
                if (providerSourceVersion.Url == null)
                {
                  
                    var argError = $"Error: {providerMetadata.PluginName} plugin url is missing, catastrophic failure!";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return pluginUpdateResult;
                }

                if (providerMetadata.PluginName == null)
                {
                    var argError = $"Error: {providerMetadata.PluginName} plugin name is missing, catastrophic failure!";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return pluginUpdateResult;
                }

                var pluginsFolder = Path.Combine(destinationPath, "plugins");
                // Rejects plugin names that resolve outside the plugins folder. A name such as
                // "..\other" or a rooted path fails this check. So does an empty name, because the
                // plugins folder itself has no trailing separator and does not count as inside.
                if (!IsInsideFolder(pluginsFolder, Path.Combine(pluginsFolder, providerMetadata.PluginName)))
                {
                    var argError = $"Error: {providerMetadata.PluginName} plugin name does not resolve to a folder inside the plugins directory.";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return pluginUpdateResult;
                }

                if (providerMetadata.AllowedVersions == null)
                {
                    var argError = $"Error: {providerMetadata.PluginName} allowedVersions is missing, catastrophic failure!";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return pluginUpdateResult;
                }

                Log($"Retrieving: {providerSourceVersion.Url}");
                byte[] data;

                try
                {
                    // The whole archive is held in memory, and any download error makes the update
                    // return false.
                    data = await httpClient.GetByteArrayAsync(new Uri(providerSourceVersion.Url));
                }
                catch (Exception ex)
                {
                    Log($"Found exception while downloading: {ex.Message}");
                    return false;
                }
              
                // The installed DLL's version is read before extraction. A null result prints a
                // warning on standard output, ahead of the count lines that Main prints.
                var localVersion = GetVersion(providerMetadata.PluginName, destinationPath);
                Log($"Assembly Version: {localVersion}");

                if (localVersion == null)
                {
                    Console.WriteLine($"Warning: {providerMetadata.PluginName} version is missing... plugin source may need an update.");
                }

                // If the installed DLL already reports the remote current version, nothing is
                // extracted and false is returned. Main then tries the next older entry.
                if (localVersion == providerMetadata.CurrentVersion)
                {
                    var argError = $"{providerMetadata.PluginName} version {providerMetadata.CurrentVersion} already matches, aborting.";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return pluginUpdateResult;
                }

                using (var stream = new MemoryStream(data))
                {
                    var computedChecksum = GetChecksum(data);
                    // Both sides are lowercased, so the comparison ignores hex case. A missing
                    // checksum yields null, which never equals the computed hash, so the update
                    // goes down the mismatch branch.
                    if (providerSourceVersion?.Checksum?.ToLower() == computedChecksum.ToLower())
                    {
                        Log($"Checksum Matches: {localVersion}");
                        if (stream.CanSeek)
                        {
                            stream.Seek(0, SeekOrigin.Begin);
                        }
                     
                        using (ZipArchive archive = new ZipArchive(stream))
                        {
                            Log($"Extracting.");
                            // Passing true overwrites existing files. Entries are extracted
                            // relative to the parent of the plugins folder, not into the plugin's
                            // own folder.
                            archive.ExtractToDirectory(destinationPath, true);
                        }
                          
                        var postExtractionVersion = GetVersion(providerMetadata.PluginName, destinationPath);
                        Log($"New Version: {postExtractionVersion}");

                        // This is an exact string comparison. For example, a desired version of
                        // "1.4" does not match a DLL that reports "1.4.0", so the update counts as
                        // failed even though files were already replaced.
                        pluginUpdateResult = desiredVersion == postExtractionVersion;
                        if (pluginUpdateResult)
                        {
                            providerMetadata.CurrentVersion = postExtractionVersion;
                            // Later runs read this file through GetInstalledPlugins, so the
                            // locally recorded CurrentVersion advances to the installed version.
                            var metaPath = Path.Combine(destinationPath, "plugins", providerMetadata.PluginName, "plugin.metadata");
                            File.WriteAllText(metaPath, JsonConvert.SerializeObject(providerMetadata, Newtonsoft.Json.Formatting.Indented));
                            Log($"Writing metadata: {metaPath}");
                        }

                    }
                    else
                    {
                        Log($"Checksum Does not match!");
                    }
                }
            }
            else
            {
                Log($"Provider Source Version was null.");
            }

            return pluginUpdateResult;
        }

        /// <summary>
        /// The separator is appended before the prefix test so that a sibling such as "plugins2" is
        /// not treated as inside "plugins". Both paths are fully resolved first, and the comparison
        /// ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var fullBase = Path.GetFullPath(baseFolder);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks for "&lt;name&gt;.dll" and then the prefixed "CalroZo.&lt;name&gt;.dll" inside
        /// plugins/&lt;name&gt;. When both exist, the prefixed file wins because it is checked
        /// last. Any exception raised while reading version info returns null.
        /// </summary>
        private static string GetVersion(string plugin, string destinationPath)
        {
            var expectedPluginDllPath = Path.Combine(destinationPath, "plugins", plugin, plugin + ".dll");
            var expectedCalroZoPluginDllPath = Path.Combine(destinationPath, "plugins", plugin, "CalroZo." + plugin + ".dll");
            string dll = string.Empty;

            if (File.Exists(expectedPluginDllPath))
            {
                dll = expectedPluginDllPath;
            }

            if (File.Exists(expectedCalroZoPluginDllPath))
            {
                dll = expectedCalroZoPluginDllPath;
            }

            try
            {
                var fileData = FileVersionInfo.GetVersionInfo(dll);
                if (fileData == null)
                {
                    return null;
                }
                var version = fileData?.ProductVersion;
                if (version == null)
                {
                    return null;
                }

                // Drops any build metadata after '+', so "1.4.0+abc123" becomes "1.4.0" and can be
                // compared with listed versions.
                if (version.Contains("+"))
                {
                    version = version.Substring(0, version.IndexOf("+"));
                }

                return version;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null for an empty UpdateSource, a non-HTTPS scheme, a different host, a path
        /// outside the bucket, a failed download, or an empty body. Otherwise it returns the
        /// deserialized remote metadata.
        /// </summary>
        private static async Task<PluginMetadata?> GetMetadata(PluginMetadata plugin)
        {
            if (!string.IsNullOrWhiteSpace(plugin.UpdateSource))
            {
                var uri = new Uri(plugin.UpdateSource);

                if (uri.Scheme != Uri.UriSchemeHttps)
                {
                    var argError = $"Invalid UpdateSource: must use https.";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return null;
                }

                if (uri.Host != ValidHost)
                {
                    var argError = $"Invalid UpdateSource: Hostname must match current cloud provider.";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return null;
                }

                // LocalPath is the unescaped path, and this prefix test is case-sensitive.
                if (!uri.LocalPath.StartsWith(HostBucket))
                {
                    var argError = $"Invalid UpdateSource: Bucket must match current cloud provider.";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return null;
                }

                var httpClient = new HttpClient();

                // Assume and force usage of S3 since it's already cheap!
                string jsonResult = null;

                try
                {
                    // This downloads the same UpdateSource string whose parsed form passed the
                    // checks above.
                    jsonResult = await httpClient.GetStringAsync(plugin.UpdateSource);
                }
                catch (Exception ex)
                {
                    var argError = $"Erorr: Unable to download {plugin.PluginName} metadata - {ex.Message}";
                    Log(argError);
                    Console.Error.WriteLine(argError);
                    return null;
                }

                if (!string.IsNullOrEmpty(jsonResult))
                {
                    Log($"Downloaded Metadata for: {plugin.PluginName}");
                    return JsonConvert.DeserializeObject<PluginMetadata>(jsonResult);
                }
            }

            return null;
        }

        /// <summary>
        /// Searches every subdirectory for files ending in ".metadata". It returns null when none
        /// are found, and otherwise a list that leaves out files that are malformed JSON or
        /// deserialize to null.
        /// </summary>
        private static List<PluginMetadata>? GetInstalledPlugins(string currentRootPath)
        {
            var data = System.IO.Directory.GetFiles(currentRootPath, "*.metadata", SearchOption.AllDirectories);
            if (data.Any())
            {
                var dataResult = new List<PluginMetadata>();

                foreach (var file in data)
                {
                    var json = File.ReadAllText(file);
                    PluginMetadata metadata;
                    try
                    {
                        metadata = JsonConvert.DeserializeObject<PluginMetadata>(json);
                    }
                    catch (JsonException ex)
                    {
                        Log($"Skipped unreadable plugin metadata {file}: {ex.Message}");
                        continue;
                    }
                    if (metadata != null)
                    {
                        Log($"Found Pugin Meta: {metadata.PluginName} {metadata.CurrentVersion}");
                        dataResult.Add(metadata);
                    }
                }
                return dataResult;
            }
            return null;
        }

        /// <summary>
        /// Produces the SHA-512 hash as uppercase hex with the dashes that BitConverter.ToString
        /// inserts removed, giving 128 characters. UpdatePlugin compares it case-insensitively.
        /// </summary>
        private static string GetChecksum(byte[] stream)
        {
            using (var cloudFileChecksum = SHA512.Create())
            {
                if (cloudFileChecksum == null)
                {
                    return string.Empty;
                }
                return BitConverter.ToString(cloudFileChecksum.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
