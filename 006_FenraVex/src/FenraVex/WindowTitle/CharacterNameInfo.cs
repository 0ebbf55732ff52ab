/*
 * Holds a character name and server, and splits the name at its first space into first and last
 * parts.
 */
namespace FenraVex.WindowTitle;

internal sealed class CharacterNameInfo {
	public void SetName(string? value)
	{
		name = value;
	}

	public string? GetName() { return name; }

	public string? GetServer() => server;

	/// <summary>
	/// For "Alpha Beta Gamma" this gives "Alpha"; a name without a space is returned whole.
	/// </summary>
	public string? GetFirstName()
	{
		if (string.IsNullOrEmpty(GetName()))
			return null;
		var num = GetName()!.IndexOf(' ');
		if (num >= 0)
			return GetName()!.Substring(0, num);
		return GetName();
	}

	/// <summary>
	/// For "Alpha Beta Gamma" this gives "Beta Gamma"; with no space it gives null.
	/// </summary>
	public string? GetLastName()
	{
		if (string.IsNullOrEmpty(GetName()))
			return null;
		var num = GetName()!.IndexOf(' ');
		if (num >= 0)
			return GetName()!.Substring(num + 1).Trim();
		return null;
	}

	public void SetServer(string? value) => server = value;
	private string? name;
	private string? server;
}
