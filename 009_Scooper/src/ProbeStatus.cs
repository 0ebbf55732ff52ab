/*
 * Holds the probe recorder's dashboard state as a Json.NET-serialisable object. There is a single
 * process-wide current instance, which publishers replace whole and readers fetch without locking.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;

namespace Scooper {
    /// <summary>
    /// The probe recorder's state as shown on the dashboard; the current instance is swapped atomically.
    /// </summary>
    internal class ProbeStatus {
        public static readonly ProbeStatus Empty = new ProbeStatus();
        /// <summary>
        /// Starts as Empty, so Current never returns null.
        /// </summary>
        private static ProbeStatus _current = Empty;

        [JsonProperty("recording")]
        public bool Recording { get; set; }

        [JsonProperty("openWindows")]
        public int OpenWindows { get; set; }

        [JsonProperty("recordCount")]
        public int RecordCount { get; set; }

        [JsonProperty("filePath")]
        public string? FilePath { get; set; }

        [JsonProperty("rows")]
        public IReadOnlyList<ProbeRow> Rows { get; set; } = Array.Empty<ProbeRow>();

        [JsonProperty("recent")]
        public IReadOnlyList<ProbeRecord> Recent { get; set; } = Array.Empty<ProbeRecord>();

        public static void Publish(ProbeStatus? status) {
            // A null status is stored as Empty. Volatile.Write makes the fully built object
            // visible before readers can see the new reference.
            Volatile.Write(ref _current, status ?? Empty);
        }

        public static ProbeStatus Current() {
            return Volatile.Read(ref _current);
        }
    }
}
