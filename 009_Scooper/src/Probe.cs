/*
 * Appends diagnostic lines for one object. Begin fixes the target file and creates its folder.
 * Each Write serialises a snapshot or record with Json.NET into a single appended line, and
 * returns false once writing has failed.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Scooper {
    /// <summary>
    /// Appends JSON lines about one object to <c>&lt;folder&gt;/ScooperProbes/0x&lt;object id&gt;.jsonl</c>.
    /// The first failure to create the folder or write the file disables the probe file for the rest of the session and reports it once.
    /// </summary>
    internal class ProbeFile {
        private readonly string _folder;
        private readonly Action<string>? _log;

        public ProbeFile(string folder, Action<string>? log) {
            _folder = folder;
            _log = log;
        }

        public string? FilePath { get; private set; }
        public bool Disabled { get; private set; }

        public void Begin(ulong objectId) {
            string directory = Path.Combine(_folder, "ScooperProbes");
            // X16 pads the id to 16 upper-case hex digits, so id 26 becomes
            // 0x000000000000001A.jsonl.
            FilePath = Path.Combine(directory, $"0x{objectId:X16}.jsonl");
            // Begin clears the disabled flag, so every new Begin makes a fresh attempt, even after
            // an earlier failure.
            Disabled = false;
            try {
                Directory.CreateDirectory(directory);
            } catch (Exception e) {
                Disable(e);
            }
        }

        public bool Write(ProbeSnapshot snapshot) {
            return Append(JsonConvert.SerializeObject(snapshot));
        }

        public bool Write(ProbeRecord record) {
            return Append(JsonConvert.SerializeObject(record));
        }

        private bool Append(string line) {
            // Writes made before any Begin, or after a failure, are dropped and report false.
            if (Disabled || FilePath == null)
                return false;

            try {
                File.AppendAllText(FilePath, line + Environment.NewLine);
                return true;
            } catch (Exception e) {
                Disable(e);
                return false;
            }
        }

        private void Disable(Exception e) {
            // Only the first failure since the last Begin is logged.
            if (Disabled)
                return;

            Disabled = true;
            _log?.Invoke($"Probe file disabled for this session ({FilePath}): {e.GetType().Name}: {e.Message}");
        }
    }
}
