using System.Collections.Generic;
using Newtonsoft.Json;

namespace 콍
{
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    internal partial class OptionTypeAttribute : System.Attribute
    {
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Enum, OptionTypeAttribute> cache = new System.Collections.Concurrent.ConcurrentDictionary<System.Enum, OptionTypeAttribute>();
        private System.Type boundType;
        /// <summary>
        /// The type bound to the enum value.
        /// </summary>
        public System.Type BoundType
        {
            get => boundType;
            set => boundType = value;
        }

        public OptionTypeAttribute() { }
        public OptionTypeAttribute(System.Type boundType) { this.BoundType = boundType; }
    }

    /// <summary>
    /// Count properties are stored independently from the lists, so callers must keep them in step;
    /// nothing here enforces that they match.
    /// </summary>
    internal partial class StringEntry : CalroZo.Sdk.Properties.IStringEntry
    {
        private System.Collections.Generic.List<int> placeHolders = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<string> replacements = new System.Collections.Generic.List<string>();
        private int id;
        private int iteration;
        private string value;

        /// <summary>
        /// Integer Id associated with this entry
        /// </summary>
        public int Id { get => id; set => id = value; }

        public int Iteration { get => iteration; set => iteration = value; }

        private int placeHolderCount;
        /// <summary>
        /// Number of Placeholders in the Placeholders list.
        /// </summary>
        [JsonIgnore]
        public int PlaceHolderCount { get => placeHolderCount; set => placeHolderCount = value; }

        /// <summary>
        /// Exposes the mutable list for filling while parsing; the public read-only view wraps the
        /// same list, so later additions show through it.
        /// </summary>
        [JsonIgnore]
        internal System.Collections.Generic.List<int> PlaceHolderList => placeHolders;
        /// <summary>
        /// List of Placeholders encountered in the string details given at the Id
        /// </summary>
        public IReadOnlyList<int> PlaceHolders => placeHolders.AsReadOnly();
        /// <summary>
        /// Excluded from JSON along with the placeholder count, so after deserialization both
        /// counts are zero unless set again.
        /// </summary>
        private int replacementCount;
        /// <summary>
        /// Number of Placeholder replacements found in relation to the string details.
        /// </summary>
        [JsonIgnore]
        public int ReplacementCount { get => replacementCount; set => replacementCount = value; }

        /// <summary>
        /// Same backing list as Replacements; changes here are visible through the read-only view.
        /// </summary>
        [JsonIgnore]
        internal System.Collections.Generic.List<string> ReplacementList => replacements;
        /// <summary>
        /// List of strings available to replace a placeholder in the string detail.
        /// </summary>
        public IReadOnlyList<string> Replacements => replacements.AsReadOnly();

        /// <summary>
        /// The unadjusted value of the string details
        /// </summary>
        public string Value { get => value; set => this.value = value; }
    }
}
