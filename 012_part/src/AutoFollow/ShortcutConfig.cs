/*
 * Pairs a shortcut number with its list of triggers for JSON storage. Triggers starts as an empty
 * list, so a new instance, or JSON without that key, has no triggers rather than a null list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AutoFollow
{
    public class ShortcutConfig
    {
        [JsonProperty("ShortcutNumber")]
        public int ShortcutNumber
        {
            get
            {
                return _shortcutNumber;
            }
            set
            {
                _shortcutNumber = value;
            }
        }
        [JsonProperty("Triggers")]
        public List<Trigger> Triggers
        {
            get
            {
                return _triggers;
            }
            set
            {
                _triggers = value;
            }
        }
        public ShortcutConfig()
        {
        }
        private int _shortcutNumber;
        private List<Trigger> _triggers = new List<Trigger>();
    }
}
