namespace FenraVex.App
{
	/// <summary>
	/// Outcome of one export; FileCount is 0 whenever Success is false.
	/// </summary>
	public sealed class LogExportResult
	{
		public bool Success { get; set; }

		public int FileCount { get; set; }

		public string Message { get; set; }
	}
}
