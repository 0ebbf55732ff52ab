/*
 * Fills {Name}, {First}, {Last} and {Server} tokens in a title format from a CharacterNameInfo.
 * Literal text next to an empty value is dropped.
 */
namespace FenraVex.WindowTitle;

internal static class WindowTitleFormatter
{
	public static readonly string[] Placeholders = new string[4] {
		"Name",
		"First",
		"Last",
		"Server"
	};

	/// <summary>
	/// Literal text is held in stringBuilder2 until the next token. It is emitted only if that
	/// token resolves non-empty and either it is the first token or output already exists. So
	/// "{Name} - {Server}" with no server gives the name alone, and with no name it gives the
	/// server alone.
	/// </summary>
	public static string Format(string format, CharacterNameInfo? info)
	{
		if (string.IsNullOrEmpty(format))
		{
			return string.Empty;
		}
		
		var stringBuilder = new System.Text.StringBuilder();
		var stringBuilder2 = new System.Text.StringBuilder();
		var flag = false;
		var flag2 = false;
		var num = 0;
		while (num < format.Length)
		{
			var text = ReadPlaceholder(format, num);
			if (text == null)
			{
				stringBuilder2.Append(format[num]);
				num++;
				continue;
			}
			var text2 = ResolvePlaceholder(text, info);
			flag2 = !string.IsNullOrEmpty(text2);
			if (flag2)
			{
				if (!flag || stringBuilder.Length > 0)
					stringBuilder.Append(stringBuilder2);
				stringBuilder.Append(text2);
			}

			stringBuilder2.Clear();
			flag = true;
			// Skips the token and both braces. The text comes from format itself, so its length is
			// exact whatever its case.
			num += text.Length + 2;
		}

		// Trailing text is kept only when there was no token or the last token resolved.
		if (!flag | flag2)
			stringBuilder.Append(stringBuilder2);
		return stringBuilder.ToString().Trim();
	}

	private static string? ReadPlaceholder(string format, int index)
	{
		// Unknown or unclosed tokens return null, so their characters are copied literally one at
		// a time.
		if (format[index] != '{')
			return null;

		var num = format.IndexOf('}', index + 1);
		if (num < 0)
			return null;
		var text = format.Substring(index + 1, num - index - 1);
		var array = Placeholders;
		int i = 0;
		while (i < array.Length) {
			var text2 = array[i];
			if (string.Equals(text2, text,
				    System.StringComparison.OrdinalIgnoreCase))
				return text;

			i++;
		}

		return null;
	}

	private static string? ResolvePlaceholder(string key, CharacterNameInfo? info)
	{
		if (null == info)
			return null;
		
		if (string.Equals(key, "Name",
			System.StringComparison.OrdinalIgnoreCase))
			return info.GetName();
		
		if (string.Equals(key, "First",
			System.StringComparison.OrdinalIgnoreCase))
			return info.GetFirstName();

		if (string.Equals(key, "Last",
			System.StringComparison.OrdinalIgnoreCase))
			return info.GetLastName();

		// Any key other than the first three is Server; ReadPlaceholder only lets the four known
		// names through.
		return info.GetServer();
	}
}
