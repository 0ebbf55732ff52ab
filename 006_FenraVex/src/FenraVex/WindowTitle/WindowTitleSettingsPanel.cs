/*
 * Draws the window title settings with ImGui: two toggles, a format editor with insert buttons and
 * presets, and a live preview. Each change is written to the config and saved at once. While the
 * format field is focused, the unsaved text lives in editBuffer and the preview shows it.
 */
using FenraVex.Common;
using ImGuiNET;

namespace FenraVex.WindowTitle;

internal static class WindowTitleSettingsPanel
{
	private static readonly Preset[] Presets = new Preset[4]
	{
		new Preset("Character - Server (as in FenraVex 4)", "{Name} - {Server}"),
		new Preset("Server - Character", "{Server} - {Name}"),
		new Preset("First name - Server", "{First} - {Server}"),
		new Preset("Character", "{Name}")
	};

	/// <summary>
	/// isEditing stops DrawFormatEditor from overwriting editBuffer with the saved format while the
	/// user is typing.
	/// </summary>
	private static bool isEditing;

	private static string editBuffer = string.Empty;

	public static void Draw(FenraVexConfig config)
	{
		if (config is null) {
			return;
		}
		
		ImGui.NewLine();
		ImGui.Text("Window title");
		ImGui.Separator();
		var enabled = config.WindowTitleEnabled;
		
		if (ImGui.ToggleSwitch("##wt_custom", "Custom window title", ref enabled))
		{
			config.WindowTitleEnabled = enabled;
			ConfigStore.Save(config, null);
		}
		
		if (enabled)
		{
			ImGui.Indent();
			DrawFormatEditor(config);
			ImGui.Unindent();
		}

		var showProcessId = config.WindowTitleShowProcessId;
		if (ImGui.ToggleSwitch("##wt_pid", "Add process ID to the title", ref showProcessId))
		{
			config.WindowTitleShowProcessId = showProcessId;
			ConfigStore.Save(config, null);
		}
		
		// The preview is shown only when at least one of the two options is on.
		if (!enabled) {
			if (!showProcessId)
				return;
		}
		var text = (isEditing ? editBuffer : config.WindowTitleFormat);
		ImGui.TextDisabled("Preview: " + WindowTitleUpdater.BuildTitle(config, text));
		if (enabled && !WindowTitleUpdater.HasCharacterName())
		{
			ImGui.TextDisabled("The character's name is added once a character is in the world.");
		}
	}

	private static void DrawFormatEditor(FenraVexConfig config)
	{
		if (!isEditing) {
			editBuffer = config.WindowTitleFormat ?? string.Empty;
		}

		// The 128 limit matches the length check for the insert buttons.
		ImGui.InputText("Format##wt_format", ref editBuffer, 128u, ImGuiInputTextFlags.None);
		// The format is committed only when the field loses focus after an edit, not on each
		// keystroke.
		var deactivatedAfterEdit = ImGui.IsItemDeactivatedAfterEdit();
		isEditing = ImGui.IsItemActive();
		if (deactivatedAfterEdit) {
			SetFormat(config, editBuffer);
		}

		ImGui.Text("Insert");
		foreach (var placeholder in WindowTitleFormatter.Placeholders) {
			ImGui.SameLine();
			if (ImGui.Button(placeholder + "##wt_insert")) {
				// Inserts are appended to the saved format, not to editBuffer. A format that would
				// go past 128 characters is ignored.
				var format = (config.WindowTitleFormat ?? string.Empty) + "{" + placeholder + "}";
				if (format.Length <= 128) {
					SetFormat(config, format);
				}
			}
		}

		if (ImGui.BeginCombo("##wt_presets", "Presets")) {
			var array = Presets;
			int i = 0;
			while (i < array.Length) {
				var preset = array[i];
				if (ImGui.Selectable(preset.GetLabel(),
					preset.GetFormat() == config.WindowTitleFormat)) {
					SetFormat(config, preset.GetFormat());
				}

				i++;
			}

			ImGui.EndCombo();
		}
	}

	/// <summary>
	/// Keeping editBuffer in step means the field shows the new value on the next frame.
	/// </summary>
	private static void SetFormat(FenraVexConfig config, string value)
	{
		config.WindowTitleFormat = value;
		editBuffer = value;
		ConfigStore.Save(config, null);
	}

	private sealed class Preset
	{
		private readonly string label;

		private readonly string format;

		public Preset(string label, string format)
		{
			this.label = label;
			this.format = format;
		}

		public string GetLabel()
		{
			return label;
		}

		public string GetFormat()
		{
			return format;
		}
	}
}
