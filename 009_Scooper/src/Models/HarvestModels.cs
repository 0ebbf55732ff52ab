/*
 * Holds plain mutable data for item gathering: a Config owns a list of ItemRule objects, while
 * DecisionCondition, HarvestHistoryEntry, HarvestPlan and HarvestTask stand alone. No type has
 * behaviour beyond getters and setters, so every check and any order of use lives in calling code.
 * Collections are created with their owner and have no setter, so callers fill them in place and
 * never see null.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

namespace Scooper.Models
{
    class ItemRule
    {
        public ulong Id {
			get { return _id; }
			set { _id = value; }
		}
		private ulong _id;

        /// <summary>
        /// Null leaves the type unset, which is distinct from every value of the enum.
        /// </summary>
        public WeenieType? WeenieType {
			get { return _weenieType; }
			set { _weenieType = value; }
		}
		private WeenieType? _weenieType;

        public byte Slot {
			get { return _slot; }
			set { _slot = value; }
		}
		private byte _slot;

        /// <summary>
        /// Both level bounds are bytes, so they range from 0 to 255 and are 0 on a new rule.
        /// </summary>
        public byte MinLevel {
			get { return _minLevel; }
			set { _minLevel = value; }
		}
		private byte _minLevel;

        public byte MaxLevel {
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		private byte _maxLevel;

        /// <summary>
        /// Keys are uint property ids; the indexer replaces an existing key's value, while Add with
        /// a duplicate key throws.
        /// </summary>
        public Dictionary<uint, int> IntProperties {
			get { return _intProperties; }
		}
		private readonly Dictionary<uint, int> _intProperties = new Dictionary<uint, int>();

        public Dictionary<uint, string> StringProperties {
			get { return _stringProperties; }
		}
		private readonly Dictionary<uint, string> _stringProperties = new Dictionary<uint, string>();
    }

    class Config
    {
        /// <summary>
        /// Both ids stay null until assigned, so callers can tell "not chosen" apart from 0.
        /// </summary>
        public long? CharacterId {
			get { return _characterId; }
			set { _characterId = value; }
		}
		private long? _characterId;

        public uint? ContainerId {
			get { return _containerId; }
			set { _containerId = value; }
		}
		private uint? _containerId;

        /// <summary>
        /// The list keeps insertion order and accepts duplicate rules.
        /// </summary>
        public List<ItemRule> Rules {
			get { return _rules; }
		}
		private readonly List<ItemRule> _rules = new List<ItemRule>();
    }

    class DecisionCondition
    {
        public uint? PropertyId {
			get { return _propertyId; }
			set { _propertyId = value; }
		}
		private uint? _propertyId;

        /// <summary>
        /// Operator and Value are free strings that this class never checks, so parsing them is
        /// left to the caller.
        /// </summary>
        public string Operator {
			get { return _operator; }
			set { _operator = value; }
		}
		private string _operator;

        public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value;
    }

    class HarvestHistoryEntry
    {
        public ulong ItemId {
			get { return _itemId; }
			set { _itemId = value; }
		}
		private ulong _itemId;

        public uint Timestamp {
			get { return _timestamp; }
			set { _timestamp = value; }
		}
		private uint _timestamp;
    }

    class HarvestPlan
    {
        /// <summary>
        /// Every flag defaults to false, so a new plan starts disabled with all options off.
        /// </summary>
        public bool Enabled {
			get { return _enabled; }
			set { _enabled = value; }
		}
		private bool _enabled;

        public HarvestMode Mode {
			get { return _mode; }
			set { _mode = value; }
		}
		private HarvestMode _mode;

        public bool IncludeContainers {
			get { return _includeContainers; }
			set { _includeContainers = value; }
		}
		private bool _includeContainers;

        public bool IncludeEquipped {
			get { return _includeEquipped; }
			set { _includeEquipped = value; }
		}
		private bool _includeEquipped;

        public bool DryRun {
			get { return _dryRun; }
			set { _dryRun = value; }
		}
		private bool _dryRun;
    }

    class HarvestTask
    {
        public ulong ItemId {
			get { return _itemId; }
			set { _itemId = value; }
		}
		private ulong _itemId;

        public uint? ContainerId {
			get { return _containerId; }
			set { _containerId = value; }
		}
		private uint? _containerId;

        public WeenieType? WeenieType {
			get { return _weenieType; }
			set { _weenieType = value; }
		}
		private WeenieType? _weenieType;

        public string Name {
			get { return _name; }
			set { _name = value; }
		}
		private string _name;

        /// <summary>
        /// Completed is false on a new task until a caller sets it.
        /// </summary>
        public bool Completed {
			get { return _completed; }
			set { _completed = value; }
		}
		private bool _completed;
    }
}
