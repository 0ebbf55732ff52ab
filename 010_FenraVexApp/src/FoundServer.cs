/*
 * Mutable record of a file name, its database path and an active flag.
 */
namespace FenraVex.App
{
	public sealed class FoundServer
	{
		public string FileName { get; set; }

		public string DatabaseFilePath { get; set; }

		public bool IsActive { get; set; }
	}
}
