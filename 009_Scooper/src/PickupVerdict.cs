/*
 * Captures the outcome of one pickup attempt with its verdict time, the boolean checks behind it
 * (entity present, used, toggle, UI, visibility, ownership) and the wallet and bag quantities read
 * at that moment.
 */
namespace Scooper {
	internal class PickupVerdict {
		[Newtonsoft.Json.JsonPropertyAttribute("outcome")]
		public string Outcome { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("verdictMs")]
		public double VerdictMs { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("entityExists")]
		public bool EntityExists { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("usedByMe")]
		public bool UsedByMe { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("toggleActivated")]
		public bool ToggleActivated { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("uiConfirmed")]
		public bool UiConfirmed { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("noLongerVisible")]
		public bool NoLongerVisible { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("ownedByMe")]
		public bool OwnedByMe { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("ownedByMyContainer")]
		public bool OwnedByMyContainer { get; set; }
		/// <summary>
		/// These two are nullable, so an unread value stays null, whereas the bool checks default
		/// to false and cannot tell an unchecked state from a failed one.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("walletNow")]
		public System.Nullable<long> WalletNow { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("bagQuantityNow")]
		public System.Nullable<int> BagQuantityNow { get; set; }
	}
}
