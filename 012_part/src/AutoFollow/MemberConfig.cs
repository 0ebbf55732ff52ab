/*
 * Plain data for one party member, mapped to JSON by the tagged properties and backed by private
 * fields. It owns the member's HotbarConfig list, and each HotbarConfig in turn holds
 * ShortcutConfig entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AutoFollow
{
    /// <summary>
    /// Per-member settings; HotbarConfigs has no initializer and stays null when the JSON omits it,
    /// so readers must check for null.
    /// </summary>
    public class MemberConfig
    {
        /// <summary>
        /// This defaults to 0 when the JSON has no Id key.
        /// </summary>
        [JsonProperty("Id")]
        public ulong Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Name stays null when the JSON omits it, so callers that display it must handle null.
        /// </summary>
        [JsonProperty("Name")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        [JsonProperty("ShowVitalsNumbers")]
        public bool ShowVitalsNumbers
        {
            get
            {
                return _showVitalsNumbers;
            }
            set
            {
                _showVitalsNumbers = value;
            }
        }
        [JsonProperty("HotbarConfigs")]
        public List<HotbarConfig> HotbarConfigs
        {
            get
            {
                return _hotbarConfigs;
            }
            set
            {
                _hotbarConfigs = value;
            }
        }
        /// <summary>
        /// The serializer builds instances through this constructor, so ShowVitalsNumbers starts as
        /// false unless the JSON sets it.
        /// </summary>
        public MemberConfig()
        {
        }
        private ulong _id;
        private string _name;
        private bool _showVitalsNumbers;
        private List<HotbarConfig> _hotbarConfigs;
    }
}
