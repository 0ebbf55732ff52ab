namespace CalroZo.Sdk.Dat;

/// <summary>
/// Information about a file.
/// </summary>
public interface IDatFileInfo
{
	/// <summary>
	/// Identifier.
	/// </summary>
	uint Id { get; set; }

	/// <summary>
	/// Size of the file in bytes.
	/// </summary>
	uint Size { get; set; }

	/// <summary>
	/// Number of times saved.
	/// </summary>
	uint Iteration { get; set; }

	/// <summary>
	/// Version of the file or datafile.
	/// </summary>
	uint Version { get; set; }

	/// <summary>
	/// Date when the file was created.
	/// </summary>
	uint Timestamp { get; set; }

	/// <summary>
	/// The starting offset for the file.
	/// </summary>
	uint FileOffset { get; set; }
}
