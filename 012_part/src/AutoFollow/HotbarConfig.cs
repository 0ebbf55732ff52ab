/*
 * Plain data for one hotbar. Newtonsoft.Json fills it through the tagged properties, each of which
 * passes straight through to a private field, and MemberConfig holds a list of these objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AutoFollow
{
    /// <summary>
    /// One hotbar's settings; HirelingNumber is nullable so a missing value stays distinct from 0,
    /// and ShortcutSettings is null unless the JSON supplies it.
    /// </summary>
    public class HotbarConfig
    {
        /// <summary>
        /// This is a plain int, so a value missing from the JSON reads as 0 and cannot be told
        /// apart from an explicit 0.
        /// </summary>
        [JsonProperty("HotbarNumber")]
        public int HotbarNumber
        {
            get
            {
                return _hotbarNumber;
            }
            set
            {
                _hotbarNumber = value;
            }
        }
        [JsonProperty("HirelingNumber")]
        public int? HirelingNumber
        {
            get
            {
                return _hirelingNumber;
            }
            set
            {
                _hirelingNumber = value;
            }
        }
        [JsonProperty("ShowOnLeader")]
        public bool ShowOnLeader
        {
            get
            {
                return _showOnLeader;
            }
            set
            {
                _showOnLeader = value;
            }
        }
        [JsonProperty("ShortcutSettings")]
        public List<ShortcutConfig> ShortcutSettings
        {
            get
            {
                return _shortcutSettings;
            }
            set
            {
                _shortcutSettings = value;
            }
        }
        /// <summary>
        /// The public parameterless constructor lets the serializer create instances, and every
        /// field keeps its C# default, so ShowOnLeader starts as false.
        /// </summary>
        public HotbarConfig()
        {
        }
        private int _hotbarNumber;
        private int? _hirelingNumber;
        private bool _showOnLeader;
        private List<ShortcutConfig> _shortcutSettings;
    }
}
