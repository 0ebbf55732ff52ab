/*
 * Sets the game window title from the config, at most once per second. The current title is
 * remembered as the original and restored when both options are turned off. The character name
 * comes from an async lookup polled across ticks, and the server name is read on each update.
 */
using System;
using System.Threading.Tasks;
using FenraVex.Common;
using log4net;
using FenraVex.Native;

namespace FenraVex.WindowTitle;

internal static class WindowTitleUpdater
{
	private static readonly log4net.ILog Log = LogManager.GetLogger("WindowTitle");

	private const long UpdateIntervalMs = 1000;

	private const int MaxTitleLength = 200;

	private static long nextUpdateTick;

	private static string? originalTitle;

	private static string? lastAppliedTitle;

	private static ulong characterId;

	private static string? characterName;

	private static Task<string>? nameTask;

	private static ulong nameTaskCharacterId;

	private static string? serverName;

	public static void Update(CalroZo.Sdk.Ddo.IDdoGameDataProvider hub, FenraVexConfig? config)
	{
		long now = Environment.TickCount64;
		// The next time is set before trying, so an update that throws also waits a full second.
		if (now < nextUpdateTick) {
			return;
		}

		nextUpdateTick = now + UpdateIntervalMs;
		try
		{
			UpdateCore(hub, config);
		}
		catch (Exception ex)
		{
			Log.Warn("Could not update the window title.", ex);
		}
	}

	public static string BuildTitle(FenraVexConfig config, string titleFormat)
	{
		// The original title is used unless the format yields text. The process ID is added after
		// that, so it survives a format that yields nothing. The result is cut to 200 characters.
		string text = ((originalTitle != null) ? originalTitle : string.Empty);
		if (config.WindowTitleEnabled)
		{
			CharacterNameInfo info = new CharacterNameInfo();
			info.SetName(characterName);
			info.SetServer(serverName);
			
			var value = WindowTitleFormatter.Format(titleFormat, info);
			if (value.Length > 0) {
				text = value;
			}
		}

		if (config.WindowTitleShowProcessId) {
			text = text + " (" + Environment.ProcessId.ToString() + ")";
		}

		if (text.Length > MaxTitleLength) {
			text = text.Substring(0, MaxTitleLength);
		}
		return text;
	}

	public static bool HasCharacterName()
	{
		return !string.IsNullOrEmpty(characterName);
	}

	private static void UpdateCore(CalroZo.Sdk.Ddo.IDdoGameDataProvider hub, FenraVexConfig? config)
	{
		nint handle = hub?.GetGameWindowHandle() ?? IntPtr.Zero;
		if (handle == IntPtr.Zero || hub == null || config is null) {
			return;
		}

		bool active = config.WindowTitleEnabled || config.WindowTitleShowProcessId;
		// With both options off and nothing applied, the title is left alone.
		if (!active && lastAppliedTitle == null) {
			return;
		}

		string current = GetWindowText(handle);
		// A title that differs from the last one set was changed by the game, so it becomes the
		// new original.
		if (originalTitle == null || current != lastAppliedTitle) {
			originalTitle = current;
		}

		if (!active) {
			// The original is restored only if our title is still in place. Clearing
			// lastAppliedTitle then makes later ticks stop at the early return.
			if (current == lastAppliedTitle) {
				NativeMethods.SetWindowText(handle, originalTitle);
			}
			lastAppliedTitle = null;
			return;
		}

		RefreshCharacterName(hub);
		serverName = hub.GetServerName();
		string title = BuildTitle(config, config.WindowTitleFormat);
		if (title != current) {
			NativeMethods.SetWindowText(handle, title);
		}
		lastAppliedTitle = title;
	}

	private static string GetWindowText(nint handle)
	{
		// The buffer capacity of 256 is passed as the length limit.
		var builder = new System.Text.StringBuilder(256);
		NativeMethods.GetWindowText(handle, builder, builder.Capacity);
		return builder.ToString();
	}

	/// <summary>
	/// One tick starts the lookup and later ticks poll it. A result is kept only if it is valid and
	/// the task was for the current ID. Otherwise the task is dropped and a new one starts on the
	/// next tick.
	/// </summary>
	private static void RefreshCharacterName(CalroZo.Sdk.Ddo.IDdoGameDataProvider hub)
	{
		ulong id = hub.GetCurrentCharacterId() ?? 0UL;
		if (id == 0UL) {
			characterName = null;
			characterId = 0UL;
			nameTask = null;
			return;
		}

		if (id == characterId && characterName != null) {
			return;
		}

		if (id != characterId) {
			characterName = null;
		}

		characterId = id;
		if (nameTask == null) {
			nameTask = hub.GetCurrentCharacterNameAsync();
			nameTaskCharacterId = id;
			return;
		}

		if (!nameTask.IsCompleted) {
			return;
		}

		if (nameTask.IsCompletedSuccessfully && nameTaskCharacterId == id && IsValidCharacterName(nameTask.Result)) {
			characterName = nameTask.Result;
		}
		nameTask = null;
	}

	private static bool IsValidCharacterName(string? name)
	{
		// Rejects blank names and the placeholder values "<Unknown>" and "Player".
		return !string.IsNullOrWhiteSpace(name) && name != "<Unknown>" && name != "Player";
	}
}
