using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using log4net;

namespace 죭
{
    /// <summary>
    /// Loads and compiles asset override files named
    /// 0x&lt;hex-id&gt;.{bin|png|bmp|jpg|jpeg}: first from the given directory, then
    /// from each pack under its "resource-packs" subdirectory in alphabetical order.
    ///
    /// Same-id-wins: sources are applied in that order, later ones overwriting earlier
    /// ones, so resource packs beat the base files. The final set is what gets
    /// published.
    ///
    /// A .bin is the game's already-compiled asset payload and is used directly as the
    /// override data; an image is compiled by IconCompiler.
    /// </summary>
    public static class AssetOverrideManager
    {
        private static readonly ILog _log = LogManager.GetLogger("AssetOverrideManager");

        public static string GetOverridesPath(string workingPath)
        {
            return Path.Combine(workingPath, "asset_overrides");
        }

        public static string GetResourcePacksPath(string workingPath)
        {
            return Path.Combine(workingPath, "resource-packs");
        }

        /// <summary>
        /// Recompile every override and publish the set. Returns the number of overrides
        /// compiled into the new exchange.
        /// </summary>
        public static int Reload(string workingPath)
        {
            // On any error the partial dictionary is still published, so overrides applied before
            // the failure stay in effect.
            Dictionary<uint, byte[]> overrides = new Dictionary<uint, byte[]>();

            try
            {
                // A missing directory publishes an empty set, which clears every override.
                if (Directory.Exists(workingPath))
                {
                    // Applied lowest-priority first; later sources win on the same id.
                    ApplyDirectory(workingPath, overrides);

                    string packsPath = GetResourcePacksPath(workingPath);
                    if (Directory.Exists(packsPath))
                    {
                        // Packs are applied in alphabetical order.
                        List<string> packs = new List<string>(Directory.EnumerateDirectories(packsPath));
                        // Ordinal case-insensitive sort gives a fixed order; the last pack in that
                        // order wins on a shared id.
                        packs.Sort(StringComparer.OrdinalIgnoreCase);
                        foreach (string packPath in packs)
                            ApplyDirectory(packPath, overrides);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Error loading asset overrides from " + workingPath, ex);
            }

            AssetOverrideExchange.Instance.Publish(overrides);
            _log.Info($"Asset overrides reloaded: {overrides.Count} from {workingPath}");
            return overrides.Count;
        }

        private static void ApplyDirectory(string directory, Dictionary<uint, byte[]> overrides)
        {
            // Files are also sorted, so within one directory 0x15.png beats 0x15.bin (b < p) when
            // both exist.
            List<string> files = new List<string>(Directory.EnumerateFiles(directory, "0x*"));
            files.Sort(StringComparer.OrdinalIgnoreCase);

            foreach (string file in files)
            {
                // Files with extensions other than those handled fall through CompileFile and
                // return null, leaving any earlier entry in place.
                if (!ParseAssetIdFromFilename(Path.GetFileNameWithoutExtension(file), out uint typeCode))
                    continue;

                byte[] compiled = CompileFile(file, typeCode);
                // A failed or empty compile keeps the lower-priority override for that id rather
                // than removing it.
                if (compiled != null && compiled.Length > 0)
                    overrides[typeCode] = compiled;
            }
        }

        /// <summary>
        /// One override file: .bin payloads are already in the game's compiled layout
        /// and pass through byte-for-byte; images are compiled to that layout.
        /// </summary>
        private static byte[] CompileFile(string path, uint typeCode)
        {
            string extension = Path.GetExtension(path).ToLowerInvariant();

            try
            {
                if (extension == ".bin")
                    return File.ReadAllBytes(path);

                if (extension == ".png" || extension == ".bmp" || extension == ".jpg" || extension == ".jpeg")
                {
                    byte[] imageBytes = File.ReadAllBytes(path);
                    // Null original data means the header's source file id is always 0 on this
                    // path.
                    return IconCompiler.Compile(typeCode, imageBytes, null);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to compile asset override " + path, ex);
            }

            return null;
        }

        /// <summary>
        /// Parse the asset id from a file name such as "0x00000015" or "0x15":
        /// "0x" followed by up to eight hex digits.
        /// </summary>
        private static bool ParseAssetIdFromFilename(string filenameWithoutExtension, out uint typeCode)
        {
            typeCode = 0;

            if (string.IsNullOrWhiteSpace(filenameWithoutExtension))
                return false;

            // Length 3..10 is "0x" plus 1 to 8 hex digits, which fits a uint.
            if (filenameWithoutExtension.Length < 3 || filenameWithoutExtension.Length > 10)
                return false;
            if (filenameWithoutExtension[0] != '0' || (filenameWithoutExtension[1] != 'x' && filenameWithoutExtension[1] != 'X'))
                return false;

            // HexNumber allows leading or trailing whitespace, but not a second "0x".
            return uint.TryParse(
                filenameWithoutExtension.Substring(2),
                NumberStyles.HexNumber,
                CultureInfo.InvariantCulture,
                out typeCode);
        }
    }
}
