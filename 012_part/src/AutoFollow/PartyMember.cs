/*
 * Describes a party member for JSON: Name and InstanceId are written under their own names,
 * IsSelected is left out, and ToString shows the name.
 */
using Newtonsoft.Json;


namespace AutoFollow;

public class PartyMember
	{
		private string name;
		private ulong instanceId;
		private bool isSelected;

		[JsonProperty("Name")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[JsonProperty("InstanceId")]
		public ulong InstanceId
		{
			get { return instanceId; }
			set { instanceId = value; }
		}

		[JsonIgnore]
		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		public override string ToString()
		{
			return Name;
		}
	}
