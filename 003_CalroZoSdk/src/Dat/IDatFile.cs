using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CalroZo.Sdk.Dat;

/// <summary>
/// A game data file.
/// </summary>
public partial interface IDatFile
{
	/// <summary>
	/// Path of the data file.
	/// </summary>
	string DatFilePath { get; }

	/// <summary>
	/// Files held in the data file.
	/// </summary>
	ReadOnlyCollection<IDatFileInfo> FileList { get; }

	/// <summary>
	/// Game the data file belongs to.
	/// </summary>
	GameId NumGameData { get; }

	/// <summary>
	/// Checks whether a file is present.
	/// </summary>
	/// <param name="fileId">Identifier of the file.</param>
	bool HasFile(uint fileId);

	/// <summary>
	/// Gets the contents of a file along with its extension.
	/// </summary>
	/// <param name="fileId">Identifier of the file.</param>
	/// <param name="fileExtension">Extension of the file.</param>
	byte[] GetFileContents(uint fileId, out string fileExtension);

	/// <summary>
	/// Gets the ids of the files matching a mask.
	/// </summary>
	/// <param name="mask">The id mask.</param>
	List<uint> FilterFileIdMasks(uint mask);

	/// <summary>
	/// Gets the contents of a file.
	/// </summary>
	/// <param name="fileId">Identifier of the file.</param>
	byte[] GetFileContents(uint fileId);
}
