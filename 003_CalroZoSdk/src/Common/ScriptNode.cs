/*
 * Defines the abstract base for script graph nodes and the byte codes that select each node type.
 * Load reads one type byte and constructs the matching subclass, whose constructor runs the shared
 * parse here. The order is: properties through the subclass's ReadProperties, two driven-property
 * tables, scriptlet parameters, intensity and probability values, a comment, the node id,
 * subclass-specific ReadData, then output ports and target ports. Empty collections are stored as
 * null so JSON output omits them.
 */
using Newtonsoft.Json;
using CalroZo.Sdk.Enums;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Scripting;
using CalroZo.Sdk.Common.ScriptNodes;
using ScriptNode2 = CalroZo.Sdk.Common.ScriptNodes.ScriptNodeType2;
using ScriptNode15 = CalroZo.Sdk.Common.ScriptNodes.ScriptNodeType15;
using ScriptNode22 = CalroZo.Sdk.Common.ScriptNodes.ScriptNodeType22;
using ScriptNode34 = CalroZo.Sdk.Common.ScriptNodes.ScriptNodeType34;
using ScriptNode44 = CalroZo.Sdk.Common.ScriptNodes.ScriptNodeType44;
using ScriptNode65 = CalroZo.Sdk.Common.ScriptNodes.ScriptNodeType65;

namespace CalroZo.Sdk.Common
{
	/// <summary>
	/// Three values have two names each (1, 20 and 29), so the switch in Load can use only one name
	/// per value. For those values, ToString, and therefore Type, may return either name.
	/// </summary>
	public enum NodeID : byte
	{
		BIG_NUMBER_DIALOG = 129,
		SEND_TO_BACK_ZONE_CALLBACK = 3,
		BH_SCRIPT_ANIMATION_PART = 29,
		CANCEL_PHYSICS = 46,
		CHANGE_SCRIPT_PLAY_SCALE = 48,
		CONDITIONAL = 27,
		CREATE_ADVANCED_CLIENT_EVENT_EMITTER = 111,
		CREATE_CLIENT_EVENT_EMITTER = 25,
		CREATE_IMPULSE_EVENT_EMITTER = 122,
		CREATE_PARTICLE_EVENT_EMITTER = 24,
		CREATE_PHYSICS_IMPULSE_EFFECT_EMITTER = 109,
		DELETE_PARENT = 78,
		DETONATE_TX = 103,
		FIELD_SCALAR_CONTROL = 22,
		GET_PROPERTY_VALUE = 99,
		GO_TO_POLICY_STATE = 82,
		MATH_OPERATION = 98,
		MODIFY_PROPERTY_VALUE = 51,
		MODIFY_SKY_PROPERTY_VALUE = 142,
		MOVE_ANIMATION = 31,
		MOVE_ANIMATION_BY_POLICY = 58,
		NOTIFY_PARENT_CLIENT_EVENT_SYSTEM_CALLBACK = 126,
		NOTIFY_PARENT_PHYSICS_IMPULSE_CALLBACK = 108,
		PHSYICS_ANIMATION_PART_STATE = 18,
		PHYSICS_OBJECT_ANIMATION = 34,
		PLAY_BOUNDING_HEIGHT_BASED_SOUND = 33,
		PLAY_ENCHANTMENT_ANIMATION = 1,
		PLAY_ENCHANTMENT_ANIMATION_BY_ATTACK_PARAMS = 38,
		PLAY_ENCHANTMENT_ANIMATION_BY_POLICY = 36,
		PLAY_ENCHANTMENT_SCRIPT = 2,
		PLAY_HARDCODED_ANIMATION = 26,
		PLAY_IMPULS_SCRIPT = 100,
		PLAY_SCRIPT_BY_PROPERTY = 21,
		PLAY_SKIN_DESTRUCTION_ANIMATION = 87,
		PLAY_SOUND = 19,
		PLAY_SOUND_BY_PROPERTY = 15,
		PLAY_SOUND_DOT = 151,
		PLAY_SURFACE_ANIMATION = 20,
		PLAY_SURFACE_ANIMATION_AT_TOD_SCALE = 83,
		PLAY_SURFACE_ANIMATION_FROM_PLUGIN = 104,
		PLAY_SURFACE_ANIMATION_FROM_PLUGIN_BY_VALUE = 106,
		PLAY_SURFACE_ANIMATION_KEYED_TO_VISUAL_ANGLE = 65,
		PSCRIPT_LEG2 = 1,
		REQUEST_SLAVE_OBJECT = 20,
		SEND_VISUAL_DESCDATA_IF_NOT_POVOBJECT = 13,
		SPAWN_GRAPHICS = 112,
		SWITCH_PARTICLE = 44,
		SWITCH_SURFACE = 105,
		SWITCH_VALUE = 29,
		TEST_ENEMY_POSITION = 80,
		TEST_EXACT_PROPERTY = 47,
		TEST_RANGE_PROPERTY = 107,
		TEST_RANGE_PROPERTY_FLOAT = 110,
		/// <summary>
		/// 73 is the one code that Load rejects with an exception rather than returning null.
		/// </summary>
		Unknown = 73
	}
	/// <summary>
	/// Subclasses supply TypeId, the property layout through ReadProperties and any extra payload
	/// through ReadData.
	/// </summary>
	public abstract class ScriptNode
	{
		/// <summary>
		/// Kept so ReadProperty can parse values while ReadProperties runs. It must be a
		/// PropertyMaster instance, because ReadProperty casts to that class.
		/// </summary>
		private IPropertyMaster _propertyMaster;

		[JsonIgnore]
		public abstract byte TypeId { get; }

		/// <summary>
		/// Placed first in JSON output. It is the enum name for TypeId, or the bare number for a
		/// code with no name.
		/// </summary>
		[JsonProperty(Order = int.MinValue)]
		public string Type => ((NodeID)TypeId).ToString();

		[JsonConverter(typeof(HexStringConverter))]
		public uint NodeId
		{
			get;
			private set;
		}

		/// <summary>
		/// Holds the stream offset where this node's data begins, just after the type byte that
		/// Load consumed.
		/// </summary>
		[JsonConverter(typeof(HexStringConverter))]
		internal long f_
		{
			get;
			private set;
		}

		[JsonConverter(typeof(HexStringConverter))]
		public Dictionary<uint, IProperty> Properties { get; protected set; } = [];

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Dictionary<int, int> DrivenProperties { get; private set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Dictionary<int, int> ScriptletDrivenProperties { get; private set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<short> ScriptletParams { get; private set; }

		public bool UseParentIntensity
		{
			get;
			private set;
		}

		public float IntensityMultiplier
		{
			get;
			private set;
		}

		public float IntensityMultiplierVariance
		{
			get;
			private set;
		}

		public float Probability
		{
			get;
			private set;
		}

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Comment
		{
			get;
			private set;
		}

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<NodePort> Outputs
		{
			get;
			private set;
		}

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<TargetPort> Targets
		{
			get;
			private set;
		}

		/// <summary>
		/// ReadProperties and ReadData are virtual calls made from this base constructor, so they
		/// run before the subclass constructor body and must not depend on anything that body sets.
		/// </summary>
		public ScriptNode(BinaryReader reader, IPropertyMaster propertyMaster)
		{
			Console.WriteLine($"[{GetType().Name}] start {reader.BaseStream.Position:X}");
			f_ = reader.BaseStream.Position;
			_propertyMaster = propertyMaster;
			ReadProperties(reader, propertyMaster);
			Console.WriteLine($"[{GetType().Name}] properties read, now at {reader.BaseStream.Position:X}");

			// Each table and list is read with a leading count, and an empty result is replaced
			// with null.
			DrivenProperties = reader.ReadHashTable<int, int>(reader.ReadInt32, reader.ReadInt32, true);
			if (DrivenProperties.Count < 1)
				DrivenProperties = null;

			ScriptletDrivenProperties = reader.ReadHashTable<int, int>(reader.ReadInt32, reader.ReadInt32, true);
			if (ScriptletDrivenProperties.Count < 1)
				ScriptletDrivenProperties = null;

			ScriptletParams = reader.ReadList<short>(reader.ReadInt16, true);
			if (ScriptletParams.Count < 1)
				ScriptletParams = null;

			// These fixed fields follow the three collections in exactly this order; reordering
			// them would misalign every later read.
			UseParentIntensity = reader.ReadBoolean();
			IntensityMultiplier = reader.ReadSingle();
			IntensityMultiplierVariance = reader.ReadSingle();
			Probability = reader.ReadSingle();
			Comment = reader.ReadDatString();
			// NodeId comes after the comment, so it is still 0 while ReadProperties runs.
			NodeId = reader.ReadUInt32();
			// The subclass payload sits between the node id and the output ports; the default
			// implementation reads nothing.
			ReadData(reader);

			// Outputs receive a reference to this node and targets receive its TypeId, so TypeId
			// must already be valid at this point in the base constructor.
			Outputs = NodePort.LoadList(reader, this, propertyMaster);
			if (Outputs.Count < 1)
				Outputs = null;

			Targets = TargetPort.LoadList(reader, TypeId, propertyMaster, false);
			if (Targets.Count < 1)
				Targets = null;
		}

		protected abstract void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster);

		/// <summary>
		/// For any code without a case here, this writes a console message and returns null, so
		/// callers must allow null entries. Code 73 instead throws InvalidDataException, reporting
		/// the code and stream offset.
		/// </summary>
		internal static ScriptNode Load(BinaryReader reader, IPropertyMaster propertyMaster)
		{
			byte id = reader.ReadByte();
			NodeID nodeId = (NodeID)id;

			// Example: a byte of 0x13 (19) matches PLAY_SOUND and builds ScriptNode19, whose
			// constructor then reads the rest of the node.
			switch (nodeId)
			{
				case NodeID.BIG_NUMBER_DIALOG:
					return new ScriptNode129(reader, propertyMaster);
				case NodeID.SEND_TO_BACK_ZONE_CALLBACK:
					return new ScriptNode3(reader, propertyMaster);
				case NodeID.BH_SCRIPT_ANIMATION_PART:
					return new ScriptNode29(reader, propertyMaster);
				case NodeID.CANCEL_PHYSICS:
					return new ScriptNode46(reader, propertyMaster);
				case NodeID.CHANGE_SCRIPT_PLAY_SCALE:
					return new ScriptNode48(reader, propertyMaster);
				case NodeID.CONDITIONAL:
					return new ScriptNode27(reader, propertyMaster);
				case NodeID.CREATE_ADVANCED_CLIENT_EVENT_EMITTER:
					return new ScriptNode111(reader, propertyMaster);
				case NodeID.CREATE_CLIENT_EVENT_EMITTER:
					return new ScriptNode25(reader, propertyMaster);
				case NodeID.CREATE_IMPULSE_EVENT_EMITTER:
					return new ScriptNode122(reader, propertyMaster);
				case NodeID.CREATE_PARTICLE_EVENT_EMITTER:
					return new ScriptNode24(reader, propertyMaster);
				case NodeID.CREATE_PHYSICS_IMPULSE_EFFECT_EMITTER:
					return new ScriptNode109(reader, propertyMaster);
				case NodeID.DELETE_PARENT:
					return new ScriptNode78(reader, propertyMaster);
				case NodeID.DETONATE_TX:
					return new ScriptNode103(reader, propertyMaster);
				case NodeID.FIELD_SCALAR_CONTROL:
					return new ScriptNode22(reader, propertyMaster);
				case NodeID.GET_PROPERTY_VALUE:
					return new ScriptNode99(reader, propertyMaster);
				case NodeID.GO_TO_POLICY_STATE:
					return new ScriptNode82(reader, propertyMaster);
				case NodeID.MATH_OPERATION:
					return new ScriptNode98(reader, propertyMaster);
				case NodeID.MODIFY_PROPERTY_VALUE:
					return new ScriptNode51(reader, propertyMaster);
				case NodeID.MODIFY_SKY_PROPERTY_VALUE:
					return new ScriptNode142(reader, propertyMaster);
				case NodeID.MOVE_ANIMATION:
					return new ScriptNode31(reader, propertyMaster);
				case NodeID.MOVE_ANIMATION_BY_POLICY:
					return new ScriptNode58(reader, propertyMaster);
				case NodeID.NOTIFY_PARENT_CLIENT_EVENT_SYSTEM_CALLBACK:
					return new ScriptNode126(reader, propertyMaster);
				case NodeID.NOTIFY_PARENT_PHYSICS_IMPULSE_CALLBACK:
					return new ScriptNode108(reader, propertyMaster);
				case NodeID.PHSYICS_ANIMATION_PART_STATE:
					return new ScriptNode18(reader, propertyMaster);
				case NodeID.PHYSICS_OBJECT_ANIMATION:
					return new ScriptNode34(reader, propertyMaster);
				case NodeID.PLAY_BOUNDING_HEIGHT_BASED_SOUND:
					return new ScriptNode33(reader, propertyMaster);
				case NodeID.PLAY_ENCHANTMENT_ANIMATION:
					return new ScriptNode1(reader, propertyMaster);
				case NodeID.PLAY_ENCHANTMENT_ANIMATION_BY_ATTACK_PARAMS:
					return new ScriptNode38(reader, propertyMaster);
				case NodeID.PLAY_ENCHANTMENT_ANIMATION_BY_POLICY:
					return new ScriptNode36(reader, propertyMaster);
				case NodeID.PLAY_ENCHANTMENT_SCRIPT:
					return new ScriptNode2(reader, propertyMaster);
				case NodeID.PLAY_HARDCODED_ANIMATION:
					return new ScriptNode26(reader, propertyMaster);
				case NodeID.PLAY_IMPULS_SCRIPT:
					return new ScriptNode100(reader, propertyMaster);
				case NodeID.PLAY_SCRIPT_BY_PROPERTY:
					return new ScriptNode21(reader, propertyMaster);
				case NodeID.PLAY_SKIN_DESTRUCTION_ANIMATION:
					return new ScriptNode87(reader, propertyMaster);
				case NodeID.PLAY_SOUND:
					return new ScriptNode19(reader, propertyMaster);
				case NodeID.PLAY_SOUND_BY_PROPERTY:
					return new ScriptNode15(reader, propertyMaster);
				case NodeID.PLAY_SOUND_DOT:
					return new ScriptNode151(reader, propertyMaster);
				case NodeID.PLAY_SURFACE_ANIMATION:
					return new ScriptNode20(reader, propertyMaster);
				case NodeID.PLAY_SURFACE_ANIMATION_AT_TOD_SCALE:
					return new ScriptNode83(reader, propertyMaster);
				case NodeID.PLAY_SURFACE_ANIMATION_FROM_PLUGIN:
					return new ScriptNode104(reader, propertyMaster);
				case NodeID.PLAY_SURFACE_ANIMATION_FROM_PLUGIN_BY_VALUE:
					return new ScriptNode106(reader, propertyMaster);
				case NodeID.PLAY_SURFACE_ANIMATION_KEYED_TO_VISUAL_ANGLE:
					return new ScriptNode65(reader, propertyMaster);
				case NodeID.SEND_VISUAL_DESCDATA_IF_NOT_POVOBJECT:
					return new ScriptNode13(reader, propertyMaster);
				case NodeID.SPAWN_GRAPHICS:
					return new ScriptNode112(reader, propertyMaster);
				case NodeID.SWITCH_PARTICLE:
					return new ScriptNode44(reader, propertyMaster);
				case NodeID.SWITCH_SURFACE:
					return new ScriptNode105(reader, propertyMaster);
				case NodeID.TEST_ENEMY_POSITION:
					return new ScriptNode80(reader, propertyMaster);
				case NodeID.TEST_EXACT_PROPERTY:
					return new ScriptNode47(reader, propertyMaster);
				case NodeID.TEST_RANGE_PROPERTY:
					return new ScriptNode107(reader, propertyMaster);
				case NodeID.TEST_RANGE_PROPERTY_FLOAT:
					return new ScriptNode110(reader, propertyMaster);
				case NodeID.Unknown:
					throw new InvalidDataException($"Invalid scriptnode type: {id:X2}, {reader.BaseStream.Position:X}");
				default:
					Console.WriteLine($"Unknown scriptnode type: {nodeId}, {id:X2}, {reader.BaseStream.Position:X}");
					return null;
			}
		}

		/// <summary>
		/// Hook for type-specific data, called once from the base constructor after NodeId is read.
		/// </summary>
		internal virtual void ReadData(BinaryReader reader) { }

		/// <summary>
		/// Parses one value through the property master and stores it under its id. A null result
		/// is skipped, and reading the same id twice throws, because Dictionary.Add rejects
		/// duplicate keys.
		/// </summary>
		protected void ReadProperty(uint propertyId, BinaryReader reader)
		{
			IProperty newValue = (_propertyMaster as PropertyMaster).ReadProperty(reader, propertyId);
			if (newValue != null)
				Properties.Add(propertyId, newValue);
		}
	}
}
