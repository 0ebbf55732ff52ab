/*
 * Turns an embedded PNG into an ImGui texture on first request and maps strings to glyph records.
 * EnsureTexture must succeed before Texture holds a usable handle, and Dispose releases that
 * handle and sets it back to zero. TryLayout is static and does not depend on the texture.
 */
namespace CalroZo.Mapster;

using System;
using System.Collections.Generic;
using System.Reflection;
using ImGuiNET;
using CalroZo.Sdk;

// Loads the embedded world font atlas as an ImGui texture and lays out text with its glyphs.
internal sealed class Fonts
{
	private IntPtr texture;
	/// <summary>
	/// Set on the first attempt and never cleared, even by Dispose.
	/// </summary>
	private bool textureAttempted;

	// The ImGui texture handle of the font atlas; zero until loaded.
	public IntPtr Texture => this.texture;

	// Why the atlas could not be loaded; null when it loaded or was not tried yet.
	public string TextureFailure { get; private set; }

	// Loads the font atlas texture on first use; false when it could not be loaded.
	// Loading is tried only once.
	public bool EnsureTexture()
	{
		if (this.texture != IntPtr.Zero)
			return true;
		if (this.textureAttempted)
			return false;

		// Set before the try so that an exception also counts as the one attempt.
		this.textureAttempted = true;
		try
		{
			var data = Assembly.GetExecutingAssembly().GetResourceBytes(WorldFont.TextureResourceName);
			if (data == null || data.Length == 0)
			{
				this.TextureFailure = "Embedded resource CalroZo.Mapster.images.worldfont.png is missing.";
				return false;
			}

			this.texture = ImGui.LoadTexture(data);
			if (this.texture == IntPtr.Zero)
				this.TextureFailure = "ImGui.LoadTexture returned no texture.";

			return this.texture != IntPtr.Zero;
		}
		catch (Exception exception)
		{
			this.TextureFailure = "Font atlas failed to load: " + exception.Message;
			return false;
		}
	}

	// Releases the atlas texture; safe to call when it was never loaded.
	public void Dispose()
	{
		if (this.texture == IntPtr.Zero)
			return;

		ImGui.ReleaseTexture(this.texture);
		// textureAttempted stays true, so after Dispose EnsureTexture returns false and the atlas
		// is not reloaded.
		this.texture = IntPtr.Zero;
	}

	// Fills `results` with the glyphs of `text`, cleared first; false when the text is
	// empty or any character is outside the font.
	public static bool TryLayout(string text, List<FontGlyph> results)
	{
		results.Clear();
		if (string.IsNullOrEmpty(text))
			return false;

		foreach (char c in text)
		{
			// On the first character outside the font the call returns false, and results keep the
			// glyphs of the characters before it.
			if (!WorldFont.IsSupported(c))
				return false;

			// IsSupported is checked before indexing; glyph records start at character 32, so 'A' (65)
			// reads Glyphs[33].
			results.Add(WorldFont.Glyphs[c - 32]);
		}

		return true;
	}
}
