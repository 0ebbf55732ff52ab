/*
 * Mutable result of a license check; LicenseStatusProvider fills Tier, ValidUntil and AuthorName
 * only for a valid license.
 */
namespace FenraVex.App
{
	public sealed class LicenseStatus
	{
		public string MachineId { get; set; }

		public LicenseState State { get; set; }

		public string Tier { get; set; }

		public string ValidUntil { get; set; }

		public string AuthorName { get; set; }

		public string Reason { get; set; }
	}
}
