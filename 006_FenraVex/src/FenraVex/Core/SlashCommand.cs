/*
 * Splits chat text into a command name and its arguments; text that is not a slash command comes
 * back with IsCommand false and both strings empty.
 */
namespace FenraVex.Core
{
	/// <summary>A chat line split into a slash command name and its arguments.</summary>
	internal struct SlashCommand
	{
		public bool IsCommand;
		public string Name;
		public string Arguments;

		internal static SlashCommand Parse(string text)
		{
			SlashCommand result = new SlashCommand
			{
				IsCommand = false,
				Name = string.Empty,
				Arguments = string.Empty
			};

			if (string.IsNullOrEmpty(text))
			{
				return result;
			}

			if (text.Length < 2 || text[0] != '/')
			{
				return result;
			}

			// The search starts after the slash, so "/who   bob" gives name "who" and arguments
			// "bob" once TrimStart drops the extra spaces.
			int space = text.IndexOf(' ', 1);
			if (space < 0)
			{
				result.IsCommand = true;
				result.Name = text.Substring(1);
				return result;
			}

			string name = text.Substring(1, space - 1);
			// A space right after the slash, as in "/ x", leaves an empty name and is not treated
			// as a command.
			if (name.Length == 0)
			{
				return result;
			}

			result.IsCommand = true;
			result.Name = name;
			result.Arguments = text.Substring(space + 1).TrimStart();
			return result;
		}
	}
}
