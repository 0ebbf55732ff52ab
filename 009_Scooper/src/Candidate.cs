/*
 * Holds one pickup candidate in memory, without JSON names: ids, name, gate, containment and
 * destination, then distance, reach and score, a containment snapshot and the reason it was
 * skipped.
 */
namespace Scooper {
	internal class Candidate {
		public ulong InstanceId { get; set; }
		public System.Nullable<uint> WeenieId { get; set; }
		public System.Nullable<CalroZo.Sdk.Ddo.Enums.WeenieType> WeenieType { get; set; }
		public System.Nullable<uint> Did { get; set; }
		public string Name { get; set; }
		public Assignment.GateClass Gate { get; set; }
		public Assignment.ContainmentKind Containment { get; set; }
		public string ContainmentDetail { get; set; }
		public Assignment.PickupDestination Destination { get; set; }
		public System.Nullable<float> Distance { get; set; }
		public System.Nullable<float> Reach { get; set; }
		public System.Nullable<float> Score { get; set; }
		/// <summary>
		/// Snapshot starts as an empty ContainmentSnapshot, so it is non-null until replaced;
		/// Reasons starts null.
		/// </summary>
		public ContainmentSnapshot Snapshot { get; set; } = new ContainmentSnapshot();
		public string SkipReason { get; set; }
		public System.Collections.Generic.List<string> Reasons { get; set; }
	}
}
