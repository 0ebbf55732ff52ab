/*
 * Draws the plugin's ImGui settings window and a per-follower trigger editor, keeping all UI state
 * in static fields. Render gates on a visible window, a logged-in character and loaded command
 * settings, then hands off to one method per tab, where most controls read a setting, write the
 * new value back and save it. The follow-target list comes from a background fetch cached for half
 * a second, so a frame never awaits the engine. The trigger editor is opened by OpenTriggerEditor,
 * drawn from RenderHirelingBars, edited through the GetOrAdd helpers and SaveTriggers, and pruned
 * when it closes.
 */
using AutoFollow.Logging;
using System.Numerics;
using ImGuiNET;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Helpers;

namespace AutoFollow.UI;

internal class UIRenderer
{
    /// <summary>
    /// Logger named "AAFUI" within this assembly's log4net repository, used for the UI's debug,
    /// info and error lines.
    /// </summary>
    private static log4net.ILog Log = log4net.LogManager.GetLogger(typeof(UIRenderer).Assembly, "AAFUI");
    /// <summary>
    /// Callback waiting for a captured key. It is set by the "&lt;Add Custom Binding&gt;" entry,
    /// and its body appends the given key as a binding to the chosen slot. It is cleared when the
    /// trigger editor closes. While it is non-null, the editor shows its listening prompt.
    /// </summary>
    internal static Action<HotKeyBinding>? PendingKeyCapture;

    /// <summary>
    /// Everything after "###" is the ImGui ID, so the window keeps its identity, position and size
    /// when the version text in the title changes.
    /// </summary>
    private static readonly string WindowTitle = $"Awesome Auto-Follow v{typeof(UIRenderer).Assembly.GetName().Version}###AwesomeAutoFollow";
    /// <summary>
    /// Only measured, never shown: its width sets how wide the target combo is on the Following
    /// tab.
    /// </summary>
    private const string ComboSizingText = "Abcdefghijklmnopqrstuvwxyzabcd";
    /// <summary>
    /// Widths for the follow-distance number field and for the sliders on both the Following and
    /// Leading tabs.
    /// </summary>
    private const float DistanceInputWidth = 60f, SliderWidth = 224f;
    private const float CellPadding = 30f;
    /// <summary>
    /// Size of one clickable hotbar cell in the trigger editor; slot icons and key numbers are
    /// drawn inside it.
    /// </summary>
    private const float BarWidth = 402f;
    private const float BarHeight = 45f;
    /// <summary>
    /// Slot n's icon starts at SlotOffsetX + SlotStride * n from the cell's left edge. Slot 0 sits
    /// at x 23 and slot 9 at 23 + 324 = 347, so with a 31-pixel icon the last slot ends at 378,
    /// inside the 402-pixel cell.
    /// </summary>
    private const float SlotOffsetX = 23f;
    private const float SlotStride = 36f;
    private const float SlotOffsetY = 7f;
    private const float SlotIconSize = 31f;
    /// <summary>
    /// Blank prefix so binding lines after the first, and the add combo, are pushed right past the
    /// slot number column.
    /// </summary>
    private const string BindingIndent = "       ";

    /// <summary>Path of the saved log file, shown in the confirmation window (null if saving failed).</summary>
    private static string? savedLogPath;
    /// <summary>Save failure detail, shown in the confirmation window.</summary>
    private static string? saveLogError;

    /// <summary>Hotkey awaiting capture, or None.</summary>
    internal static HotkeyAction CapturingHotkey = HotkeyAction.None;

    /// <summary>
    /// Character ID whose trigger editor is open; 0 means closed. lastTriggerEditorTarget only
    /// tracks which target was last logged, so the open message is written once per opening.
    /// </summary>
    private static ulong triggerEditorTarget;
    private static ulong lastTriggerEditorTarget;
    /// <summary>
    /// Index of the hotbar whose slot bindings are expanded, or -1 for none. It is shared by every
    /// follower, so it is reset when the editor closes.
    /// </summary>
    private static int selectedHotbar = -1;

    /// <summary>
    /// Other players, from the engine via GetEntitiesAsync. Fetched off the ImGui thread with a short cache:
    /// GetEntitiesAsync is an async call, so awaiting it inside Render would stall the render loop.
    /// </summary>
    private static volatile List<(ulong instanceId, string name)> cachedPlayers = [];
    /// <summary>
    /// Time the last fetch finished, whether it succeeded or not; MinValue makes the first
    /// GetPlayers call start a fetch at once.
    /// </summary>
    private static DateTime playersFetchedAt = DateTime.MinValue;
    /// <summary>
    /// Set by GetPlayers before starting a fetch and cleared in RefreshPlayersAsync's finally, so a
    /// new fetch is not started while one is still running.
    /// </summary>
    private static volatile bool playersFetching;
    private static readonly TimeSpan PlayersCacheDuration = TimeSpan.FromMilliseconds(500);
    /// <summary>
    /// Auto-scroll toggle for the log view; it is kept across frames and tab switches but not
    /// saved.
    /// </summary>
    private static bool logAutoScroll = true;

    /// <summary>
    /// Runs on a thread-pool thread. The list is replaced with a new List rather than edited, so
    /// the render thread reading cachedPlayers sees either the old list or the new one, whole. A
    /// null entity list becomes an empty list. A failure keeps the old list and only logs at debug
    /// level.
    /// </summary>
    private static async Task RefreshPlayersAsync(IDdoGameDataProvider provider, ulong selfId)
    {
        // The finally block stamps the time and clears the flag even on failure, so a failed fetch
        // is retried after another 500 ms, not on the very next frame.
        try
        {
            var entities = await provider.GetEntitiesAsync();
            // Keeps only players other than this character. For example, four players in range
            // including self give three entries.
            cachedPlayers = entities
                ?.Where(e => e.IsPlayer() && e.InstanceId != selfId)
                .Select(e => (e.InstanceId, e.Name))
                .ToList() ?? [];
        }
        catch (Exception e) { Log.Debug("UIRenderer player-list refresh failed: " + e.Message); }
        finally { playersFetchedAt = DateTime.UtcNow; playersFetching = false; }
    }

    /// <summary>
    /// Never blocks: it returns whatever list is cached. That list is empty until the first fetch
    /// completes, and afterwards it can be up to 500 ms plus one fetch old. A fetch starts only
    /// when none is running and the last one finished more than 500 ms ago.
    /// </summary>
    private static List<(ulong instanceId, string name)> GetPlayers(IDdoGameDataProvider provider, ulong selfId)
    {
        if (!playersFetching && DateTime.UtcNow - playersFetchedAt > PlayersCacheDuration)
        {
            playersFetching = true;
            // Fire-and-forget: the task is discarded because RefreshPlayersAsync handles its own
            // errors and resets its own state.
            _ = Task.Run(() => RefreshPlayersAsync(provider, selfId));
        }
        return cachedPlayers;
    }

    /// <summary>
    /// Called each frame. Every path after ImGui.Begin calls ImGui.End, because ImGui requires
    /// Begin and End to pair even when Begin returns false.
    /// </summary>
    public static void Render(IDdoGameDataProvider provider)
    {
        if (!AAF.Instance.WindowVisible)
            return;
        var open = true;
        // open turns false when the user clicks the title-bar close button; copying it to
        // WindowVisible hides the window from the next frame on.
        if (!ImGui.Begin(WindowTitle, ref open, ImGuiWindowFlags.NoCollapse))
        {
            AAF.Instance.WindowVisible = open;
            ImGui.End();
            return;
        }
        AAF.Instance.WindowVisible = open;
        // Scratch bool shared by every toggle on the Following tab, passed by reference so each
        // switch can edit it.
        var toggle = false;
        // A character ID that is 0 or missing, or absent per-character settings, means no
        // character is logged in; nothing else in the window is drawn.
        if (provider.GetCurrentCharacterId().GetValueOrDefault() == 0 || AAF.CharacterSettings() == null)
        {
            ImGui.Text("Please log in a character to edit AutoFollow Settings.");
            ImGui.End();
            return;
        }
        // The commands config holds the hotkey bindings that the Hotkeys tab reads and edits.
        var hotkeys = AAF.Commands;
        if (hotkeys == null)
        {
            ImGui.Text("Error: Configuration could not be loaded.");
            ImGui.End();
            return;
        }
        // Each tab body is drawn only while its tab is selected, and EndTabItem is called only
        // when BeginTabItem returned true.
        if (ImGui.BeginTabBar("##tabs"))
        {
            if (ImGui.BeginTabItem("Following"))
            {
                RenderFollowingTab(provider, ref toggle);
                ImGui.EndTabItem();
            }
            if (ImGui.BeginTabItem("Leading"))
            {
                RenderLeadingTab(provider);
                ImGui.EndTabItem();
            }
            if (ImGui.BeginTabItem("Hotkeys"))
            {
                RenderHotkeysTab();
                ImGui.EndTabItem();
            }
            if (ImGui.BeginTabItem("Logs"))
            {
                RenderLogsTab();
                ImGui.EndTabItem();
            }
            ImGui.EndTabBar();
        }
        ImGui.End();
    }

    /// <summary>
    /// Has no WindowVisible check, so hireling bars and an open trigger editor still draw while the
    /// settings window is hidden. Nothing is drawn until a character is logged in.
    /// </summary>
    public static void RenderHirelingBars(IDdoGameDataProvider provider)
    {
        var characterId = provider.GetCurrentCharacterId().GetValueOrDefault();
        if (characterId == 0)
            return;
        HirelingBars.Render(characterId);
        RenderTriggerEditor(provider);
    }

    /// <summary>
    /// Only records the target; the editor window appears on the next RenderHirelingBars pass.
    /// Passing 0 closes it without the prune and save that its own close button performs.
    /// </summary>
    internal static void OpenTriggerEditor(ulong followerId) => triggerEditorTarget = followerId;

    /// <summary>
    /// Draws the target combo, the start/stop button and the held notice, then two groups of
    /// per-character toggles. Every toggle change is saved at once with AAF.SaveCharacterSettings.
    /// </summary>
    private static void RenderFollowingTab(IDdoGameDataProvider provider, ref bool toggle)
    {
        ImGui.AlignTextToFramePadding();
        ImGui.Text("Player to Follow:");
        ImGui.SameLine(0f, 6f);
        // Width is the sizing text plus both side paddings plus the arrow button (one frame
        // height), capped at the space left on the line.
        ImGui.SetNextItemWidth(Math.Min(ImGui.CalcTextSize(ComboSizingText).X + ImGui.GetStyle().FramePadding.X * 2f + ImGui.GetFrameHeight(),
            ImGui.GetContentRegionAvail().X));
        var selfId = provider.GetCurrentCharacterId().GetValueOrDefault();
        var players = GetPlayers(provider, selfId);
        // If the target is not in the list, FirstOrDefault gives the default tuple with instanceId
        // 0, and the preview shows "-- Select --". A player with no name is shown as its ID in
        // hex.
        var selected = players.FirstOrDefault(e => e.instanceId == Following.Controller().TargetId());
        var preview = selected.instanceId == 0 ? "-- Select --" : selected.name ?? $"0x{selected.instanceId:X16}";
        if (ImGui.BeginCombo("##targets", preview))
        {
            foreach (var player in players)
            {
                var isSelected = player.instanceId == Following.Controller().TargetId();
                var label = player.name ?? $"0x{player.instanceId:X16}";
                // The text after "##" is only part of the ID, so two players with the same name
                // still get separate selectables.
                if (ImGui.Selectable($"{label} ## {player.instanceId}", isSelected))
                    Following.Controller().SetTarget(player.instanceId);
            }
            ImGui.EndCombo();
        }
        // Read before the button is clicked so the label and the action below agree within the
        // same frame.
        var autoPaused = Following.Controller().State() == FollowState.Paused && Following.Controller().IsAutoPaused();
        var buttonLabel = "Follow Selected";
        // Stopped shows Start, Following shows Stop, a manual pause shows Resume and an auto-pause
        // shows Stop; any other state keeps "Follow Selected".
        switch (Following.Controller().State())
        {
            case FollowState.Stopped:
                buttonLabel = "Start";
                break;
            case FollowState.Following:
                buttonLabel = "Stop";
                break;
            case FollowState.Paused:
                buttonLabel = (autoPaused ? "Stop" : "Resume");
                break;
        }
        // Stopped starts following. Following stops and halts movement. An auto-pause is stopped
        // outright, with movement halted, while a manual pause resumes.
        if (ImGui.Button(buttonLabel))
        {
            var state = Following.Controller().State();
            if (state != FollowState.Stopped)
            {
                if (state != FollowState.Following)
                {
                    if (state == FollowState.Paused)
                    {
                        if (autoPaused)
                        {
                            Following.Controller().Stop();
                            Following.StopMoving();
                        }
                        else
                            Following.Controller().Resume();
                    }
                }
                else
                {
                    Following.Controller().SetState(FollowState.Stopped);
                    Following.StopMoving();
                }
            }
            else
                Following.Controller().SetState(FollowState.Following);
        }
        // The tooltip text for the held notice depends on whether the pause came from
        // IsAutoPaused.
        if (Following.Controller().IsHeld())
        {
            ImGui.SameLine();
            ImGui.AlignTextToFramePadding();
            ImGui.Text("Held");
            if (ImGui.IsItemHovered())
                ImGui.SetTooltip(Following.Controller().IsAutoPaused()
                    ? "Auto-paused because you brought this client to the front. AAF won't turn it or change its selection,\n" +
                      "and it resumes following when you switch away. Stop it to keep it where it is."
                    : "This client was paused when you brought it to the front, so AAF won't turn it or change its selection.\n" +
                      "The leader's commands (Ctrl+Use included) still work. Resume here or from the leader to release it.");
        }
        ImGui.Spacing();
        ImGui.BeginGroup();
        ImGui.SeparatorText("Basic Options");
        // Each toggle below follows one pattern: copy the setting into toggle, and when the switch
        // reports a change, write it back and save. GetValueOrDefault(true) makes a missing value
        // show as on, and GetValueOrDefault() makes it show as off.
        toggle = AAF.CharacterSettings().QuestEntering.Value;
        if (ImGui.ToggleSwitch("##questEntering", "Quest Entrances", ref toggle))
        {
            AAF.CharacterSettings().QuestEntering = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().MountWithTarget.GetValueOrDefault();
        if (ImGui.ToggleSwitch("##mountWithTarget", "(Un)Mount With Target", ref toggle))
        {
            AAF.CharacterSettings().MountWithTarget = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().AutoPauseWhenInUse.GetValueOrDefault(true);
        if (ImGui.ToggleSwitch("##autoPauseWhenInUse", "Auto-Pause When In Use", ref toggle))
        {
            AAF.CharacterSettings().AutoPauseWhenInUse = toggle;
            AAF.SaveCharacterSettings();
        }
        // IsItemHovered checks the item just drawn, so each tooltip belongs to the switch above
        // it.
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Bringing this client to the front while it's following pauses it, and it resumes following\n" +
                             "when you switch away. A pause from the leader is not undone by switching away.");
        toggle = AAF.CharacterSettings().PassLootToLeader.Value;
        if (ImGui.ToggleSwitch("##passLootToLeader", "Auto-Pass Loot to Leader", ref toggle))
        {
            AAF.CharacterSettings().PassLootToLeader = toggle;
            AAF.SaveCharacterSettings();
        }
        ImGui.Indent();
        ImGui.AlignTextToFramePadding();
        ImGui.Text("Pass Delay:");
        ImGui.SameLine();
        ImGui.SetNextItemWidth(SliderWidth);
        // Clamped both when read and when written, so a stored value outside the clamp range is
        // pulled into range before it is shown or stored again.
        var delay = FollowingConfig.ClampPassLootDelay(AAF.CharacterSettings().PassLootDelaySeconds);
        // The value changes on every frame of a drag, but it is saved only once, when the slider
        // is released after an edit.
        if (ImGui.SliderFloat("##passLootDelay", ref delay, 1f, 6f, "%.1f s"))
            AAF.CharacterSettings().PassLootDelaySeconds = FollowingConfig.ClampPassLootDelay(delay);
        if (ImGui.IsItemDeactivatedAfterEdit())
            AAF.SaveCharacterSettings();
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("How long after a chest opens before loot is auto-passed to the leader. Raise it to give Scooper time to pick up first.");
        ImGui.Unindent();
        toggle = AAF.CharacterSettings().AcceptQuestShares.Value;
        if (ImGui.ToggleSwitch("##acceptQuestShares", "Auto-Accept Quest Shares", ref toggle))
        {
            AAF.CharacterSettings().AcceptQuestShares = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().AcceptAirshipInvites.Value;
        if (ImGui.ToggleSwitch("##acceptAirshipInvites", "Auto-Accept Airship Invites", ref toggle))
        {
            AAF.CharacterSettings().AcceptAirshipInvites = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().AcceptPartyInvitations.Value;
        if (ImGui.ToggleSwitch("##acceptPartyInvites", "Auto-Accept Party Invites", ref toggle))
        {
            AAF.CharacterSettings().AcceptPartyInvitations = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Only invites from characters running AAF on this computer are accepted.");
        toggle = AAF.CharacterSettings().AcceptResurrections.Value;
        if (ImGui.ToggleSwitch("##acceptResurrections", "Auto-Accept Resurrection Attempts", ref toggle))
        {
            AAF.CharacterSettings().AcceptResurrections = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().CloseExplorerJournals.Value;
        if (ImGui.ToggleSwitch("##closeExplorerJournals", "Auto-Close Explorer Journals", ref toggle))
        {
            AAF.CharacterSettings().CloseExplorerJournals = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().AcceptGreaterTeleports.Value;
        if (ImGui.ToggleSwitch("##acceptGreaterTeleports", "Auto-Accept Greater Teleports", ref toggle))
        {
            AAF.CharacterSettings().AcceptGreaterTeleports = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("This is limited to those cast by party members.");
        toggle = AAF.CharacterSettings().AutoDimensionDoor.GetValueOrDefault();
        if (ImGui.ToggleSwitch("##autoDimensionDoor", "Auto-Use Dimension Doors", ref toggle))
        {
            AAF.CharacterSettings().AutoDimensionDoor = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Automatically use in-world Dimension Door objects while following. Off by default.");
        toggle = AAF.CharacterSettings().ShowLeaderRing;
        if (ImGui.ToggleSwitch("##showLeaderRing", "Show Ring Under Leader", ref toggle))
        {
            AAF.CharacterSettings().ShowLeaderRing = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Draws an animated blue ring in the world at the feet of the character you're following.");
        // The style picker appears only while the ring is on; the chosen style stays saved when
        // the ring is turned off.
        if (AAF.CharacterSettings().ShowLeaderRing)
        {
            var ringStyle = AAF.CharacterSettings().LeaderRingStyle;
            if (RingStyleCombo("##leaderRingStyle", ref ringStyle))
            {
                AAF.CharacterSettings().LeaderRingStyle = ringStyle;
                AAF.SaveCharacterSettings();
            }
        }
        ImGui.EndGroup();
        ImGui.Spacing();
        ImGui.NewLine();
        ImGui.BeginGroup();
        ImGui.SeparatorText("Same-Computer Following Options");
        toggle = AAF.CharacterSettings().QuestAdvancement.Value;
        if (ImGui.ToggleSwitch("##questAdvancement", "Mimic NPC Dialog Usage (via Ctrl key)", ref toggle))
        {
            AAF.CharacterSettings().QuestAdvancement = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("On the leader, hold the Control key when selecting a dialog option and the follower will mimic it.");
        toggle = AAF.CharacterSettings().MimicUsage.GetValueOrDefault(true);
        if (ImGui.ToggleSwitch("##mimicUsage", "Mimic Object Usage (via Ctrl key)", ref toggle))
        {
            AAF.CharacterSettings().MimicUsage = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("When following, use any object the leader uses while holding Control.");
        toggle = AAF.CharacterSettings().DimensionDoorOnCommand.GetValueOrDefault(true);
        if (ImGui.ToggleSwitch("##dimensionDoorOnCommand", "Use Dimension Door on Leader Command", ref toggle))
        {
            AAF.CharacterSettings().DimensionDoorOnCommand = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Use an in-world Dimension Door when the leader triggers it with their hotkey.");
        toggle = AAF.CharacterSettings().MimicTargeting.Value;
        if (ImGui.ToggleSwitch("##mimicTargeting", "Mimic Targeting", ref toggle))
        {
            AAF.CharacterSettings().MimicTargeting = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().DoTraps.Value;
        if (ImGui.ToggleSwitch("##doTraps", "Allow Trap Disabling", ref toggle))
        {
            AAF.CharacterSettings().DoTraps = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("When Enabled, this allows Object Usage to apply to Control Panels.");
        toggle = AAF.CharacterSettings().MimicTeleporting.Value;
        if (ImGui.ToggleSwitch("##mimicTeleporting", "Mimic Teleport Usage", ref toggle))
        {
            AAF.CharacterSettings().MimicTeleporting = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Applies to Commemorative D12s, Eveningstar Keys, and expansion (xpack) teleport clickies");
        toggle = AAF.CharacterSettings().JumpWithTarget.Value;
        if (ImGui.ToggleSwitch("##jumpWithTarget", "Mimic Jumping", ref toggle))
        {
            AAF.CharacterSettings().JumpWithTarget = toggle;
            AAF.SaveCharacterSettings();
        }
        toggle = AAF.CharacterSettings().AttackWithLeader.GetValueOrDefault();
        if (ImGui.ToggleSwitch("##attackWithLeader", "Attack with Leader", ref toggle))
        {
            AAF.CharacterSettings().AttackWithLeader = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("While the leader holds Attack (or holds an attack-click), keep attacking whatever this character has selected.");
        // Warning text only; it does not change the toggle.
        if (GameOptions.IsClickAndHoldAttackOff())
            ImGui.TextColored(new Vector4(1f, 0.75f, 0.2f, 1f), "\"Click and Hold to Attack\" is off in this character's game options.");
        toggle = AAF.CharacterSettings().BlockWithLeader.GetValueOrDefault();
        if (ImGui.ToggleSwitch("##blockWithLeader", "Block with Leader", ref toggle))
        {
            AAF.CharacterSettings().BlockWithLeader = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("While the leader holds Block, block too.");
        toggle = AAF.CharacterSettings().RecallWithLeader.GetValueOrDefault(true);
        if (ImGui.ToggleSwitch("##recallWithLeader", "Recall with Leader", ref toggle))
        {
            AAF.CharacterSettings().RecallWithLeader = toggle;
            AAF.SaveCharacterSettings();
        }
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("When the leader recalls, the follower recalls too.");
        ImGui.EndGroup();
    }

    /// <summary>
    /// Leader-side controls. Distance and display settings live in AAF.Character and are saved with
    /// its own Save, not with the per-character save used on the Following tab.
    /// </summary>
    private static void RenderLeadingTab(IDdoGameDataProvider _)
    {
        ImGui.TextColored(new Vector4(0.85f, 0.85f, 0.85f, 1f), "Hireling bars appear for characters following you.");
        ImGui.TextColored(new Vector4(0.65f, 0.65f, 0.65f, 1f), "Use the gear icon on a hireling bar to render its hotbars and edit triggers.");
        ImGui.Spacing();
        if (ImGui.Button("All Follow Me, NOW!"))
            Following.AllFollowMeNow();
        ImGui.SameLine();
        if (ImGui.Button("All Stop Following"))
            FollowerBroadcast.Send(FollowerCommand.StopFollowing, 0UL, 0UL, 0UL);
        ImGui.Spacing();
        var settings = AAF.Character;
        // Without leader settings, only the two buttons are shown.
        if (settings != null)
        {
            ImGui.SeparatorText("Follow Distance");
            var labelWidth = 0f;
            // Measuring the widest label lets the number fields and sliders of all four rows start
            // at the same x.
            string[] labels = ["Follow Distance", "Near Preset", "Mid Preset", "Far Preset"];
            foreach (var label in labels)
                labelWidth = Math.Max(labelWidth, ImGui.CalcTextSize(label).X);
            // For example, if the widest label is 110 pixels, the fields start at 130 and the
            // sliders at 130 + 60 + the style's horizontal item spacing.
            var inputX = labelWidth + 20f;
            var sliderX = inputX + DistanceInputWidth + ImGui.GetStyle().ItemSpacing.X;
            // Local helper so each row passes only what differs between rows; the setter lambdas
            // write straight into settings.
            void Row(string label, string id, float value, Action<float> set, string tooltip) => RenderDistanceRow(settings, label, id, value, set, tooltip, inputX, sliderX);
            Row("Follow Distance", "followDistance", settings.FollowDistance, v => settings.FollowDistance = v, "How far your followers stop from you.");
            Row("Near Preset", "distancePresetNear", settings.PresetNear, v => settings.PresetNear = v, "Follow distance the Near hotkey jumps to.");
            Row("Mid Preset", "distancePresetMid", settings.PresetMid, v => settings.PresetMid = v, "Follow distance the Mid hotkey jumps to.");
            Row("Far Preset", "distancePresetFar", settings.PresetFar, v => settings.PresetFar = v, "Follow distance the Far hotkey jumps to.");
            ImGui.Spacing();
            ImGui.SeparatorText("Display and Sounds");
            var showHotbars = settings.ShowFollowerHotbars;
            if (ImGui.ToggleSwitch("##showFollowerHotbars", "Show Follower Hotbars", ref showHotbars))
            {
                settings.ShowFollowerHotbars = showHotbars;
                settings.Save();
            }
            if (ImGui.IsItemHovered())
                ImGui.SetTooltip("Render the follower hireling bars. Following and commands work either way; this only hides the bars.");
            // The vitals switch only applies while follower hotbars are shown, so it is hidden
            // otherwise.
            if (settings.ShowFollowerHotbars)
            {
                var showVitals = settings.ShowNameAndVitals;
                if (ImGui.ToggleSwitch("##showNameAndVitals", "Show Name and Vitals on hotbars", ref showVitals))
                {
                    settings.ShowNameAndVitals = showVitals;
                    settings.Save();
                }
                if (ImGui.IsItemHovered())
                    ImGui.SetTooltip("Off hides each follower's name and health/mana bars AND trims that strip out of the bar, leaving just the hotbar row. Bars with no hotbar selected always show them -- it's all they have.");
            }
            var showRings = settings.ShowFollowerRings;
            if (ImGui.ToggleSwitch("##showFollowerRings", "Show Rings Under Followers", ref showRings))
            {
                settings.ShowFollowerRings = showRings;
                settings.Save();
            }
            if (ImGui.IsItemHovered())
                ImGui.SetTooltip("Draws an animated ring in the world at each follower's feet: green while following, yellow while paused, red once it reports being stuck.");
            if (settings.ShowFollowerRings)
            {
                var ringStyle = settings.FollowerRingStyle;
                if (RingStyleCombo("##followerRingStyle", ref ringStyle))
                {
                    settings.FollowerRingStyle = ringStyle;
                    settings.Save();
                }
            }
            var leftBehindSounds = settings.LeftBehindSounds;
            if (ImGui.ToggleSwitch("##leftBehindSounds", "Follower Left Behind Sounds", ref leftBehindSounds))
            {
                settings.LeftBehindSounds = leftBehindSounds;
                settings.Save();
            }
        }
    }

    /// <summary>
    /// One follow-distance row for the Leading tab: the label, a numeric field and a slider from 1.00 to 5.00.
    /// Edits are saved once the control is released.
    /// </summary>
    private static void RenderDistanceRow(LeaderSettings settings, string label, string id, float value, Action<float> set, string tooltip, float inputX, float sliderX)
    {
        ImGui.AlignTextToFramePadding();
        ImGui.Text(label);
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip(tooltip);
        // Both controls edit this one copy in display units; DistanceUnits converts it back before
        // the setter stores it. The number field accepts any typed value, unlike the slider's
        // range.
        var shown = DistanceUnits.ToDisplay(value);
        ImGui.SameLine();
        ImGui.SetCursorPosX(inputX);
        ImGui.SetNextItemWidth(DistanceInputWidth);
        // Step arguments of 0 mean no +/- buttons are drawn beside the field.
        if (ImGui.InputFloat("##" + id + "Text", ref shown, 0f, 0f, "%.2f"))
            set(DistanceUnits.FromDisplay(shown));
        if (ImGui.IsItemDeactivatedAfterEdit())
            settings.Save();
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip(tooltip);
        ImGui.SameLine();
        ImGui.SetCursorPosX(sliderX);
        ImGui.SetNextItemWidth(SliderWidth);
        if (ImGui.SliderFloat("##" + id, ref shown, 1f, 5f, "%.2f"))
            set(DistanceUnits.FromDisplay(shown));
        if (ImGui.IsItemDeactivatedAfterEdit())
            settings.Save();
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip(tooltip);
    }

    /// <summary>
    /// Draws a toolbar with Clear, auto-scroll and a right-aligned Save button, then a scrolling
    /// view of RingAppender's snapshot, coloured by level.
    /// </summary>
    private static void RenderLogsTab()
    {
        if (ImGui.Button("Clear"))
            RingAppender.Clear();
        ImGui.SameLine();
        ImGui.ToggleSwitch("##logAutoScroll", "Auto-scroll", ref logAutoScroll);
        var saveWidth = ImGui.CalcTextSize("Save Logs").X + ImGui.GetStyle().FramePadding.X * 2f;
        // The offset is the current x plus the remaining width minus the button width, which puts
        // Save Logs flush with the right edge.
        ImGui.SameLine(ImGui.GetCursorPosX() + ImGui.GetContentRegionAvail().X - saveWidth);
        if (ImGui.Button("Save Logs"))
            SaveLogs();
        // The result window is drawn from here, so it is only visible while the Logs tab is
        // selected.
        RenderLogsSavedWindow();
        ImGui.Separator();
        // A zero size makes the child fill the rest of the tab. EndChild is called whether or not
        // BeginChild returned true, as ImGui requires.
        if (ImGui.BeginChild("##aaflog", Vector2.Zero))
        {
            // A wrap position of 0 wraps each line at the child's right edge.
            ImGui.PushTextWrapPos(0f);
            foreach (var entry in RingAppender.Snapshot())
            {
                ImGui.PushStyleColor(ImGuiCol.Text, LevelColor(entry.Level));
                // TextUnformatted prints the message as it is, so percent signs in log text are
                // not read as format codes.
                ImGui.TextUnformatted($"{entry.Timestamp:HH:mm:ss.fff} [{entry.Level}] {entry.Message}");
                ImGui.PopStyleColor();
            }
            ImGui.PopTextWrapPos();
            // Scrolling to the bottom after every entry is drawn keeps the newest entry visible.
            // While the toggle is on, the view returns to the bottom each frame.
            if (logAutoScroll)
                ImGui.SetScrollHereY(1f);
        }
        ImGui.EndChild();
    }

    // Writes the in-memory log to a file under the plugin directory and shows the path.
    private static void SaveLogs()
    {
        // Both fields are cleared first so the result window reports only this attempt.
        savedLogPath = null;
        saveLogError = null;
        try
        {
            var now = DateTime.Now;
            // There is one folder per local second. The process ID in the file name keeps several
            // clients saving in the same second from writing to the same file.
            var folder = Path.Combine(AAF.AssemblyPath, $"Logs-{now:yyyy-MM-dd_HH-mm-ss}");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, $"AAF-Log-{Environment.ProcessId}.txt");
            var lines = RingAppender.Snapshot().Select(log => $"{log.Timestamp:yyyy-MM-dd HH:mm:ss.fff} [{log.Level}] {log.LoggerName} - {log.Message}");
            // Lines are joined with "\n" and end with one, so an empty log yields a file holding a
            // single newline.
            File.WriteAllText(file, string.Join("\n", lines) + "\n");
            savedLogPath = file;
            Log.Info("AAF: Logs saved to " + file);
        }
        catch (Exception ex)
        {
            // Only the message goes to the window; the full exception, stack trace included, goes
            // to the error log.
            saveLogError = ex.Message;
            Log.Error($"AAF: Saving logs failed: {ex}");
        }
    }

    /// <summary>
    /// Shown whenever a save has been tried and not yet dismissed. Success shows the path and a
    /// copy button; failure shows the error text. Close or the title-bar X clears both fields after
    /// End, so the window is not drawn again.
    /// </summary>
    private static void RenderLogsSavedWindow()
    {
        if (savedLogPath == null && saveLogError == null)
            return;
        var open = true;
        if (ImGui.Begin("AAF Logs Saved###aafLogsSaved", ref open, ImGuiWindowFlags.AlwaysAutoResize | ImGuiWindowFlags.NoCollapse))
        {
            if (savedLogPath != null)
            {
                ImGui.Text("Logs saved to:");
                ImGui.TextUnformatted(savedLogPath);
                ImGui.Spacing();
                if (ImGui.Button("Copy Path"))
                    ImGui.SetClipboardText(savedLogPath);
                ImGui.SameLine();
            }
            else
            {
                ImGui.TextColored(new Vector4(1f, 0.45f, 0.45f, 1f), "Could not save the logs:");
                ImGui.TextUnformatted(saveLogError);
                ImGui.Spacing();
            }
            if (ImGui.Button("Close"))
                open = false;
        }
        ImGui.End();
        if (!open)
        {
            savedLogPath = null;
            saveLogError = null;
        }
    }

    /// <summary>
    /// Matches log4net level names as strings; INFO and any unknown level get the default light
    /// grey.
    /// </summary>
    private static Vector4 LevelColor(string level)
    {
        switch (level)
        {
            case "ERROR":
            case "FATAL":
                return new Vector4(1f, 0.45f, 0.45f, 1f);
            case "WARN":
                return new Vector4(1f, 0.82f, 0.35f, 1f);
            case "DEBUG":
                return new Vector4(0.6f, 0.6f, 0.6f, 1f);
            default:
                return new Vector4(0.85f, 0.85f, 0.85f, 1f);
        }
    }

    /// <summary>
    /// The labels appear twice, here for measuring and again in the Row calls. A Row label wider
    /// than every entry in this list would push its key column out of line.
    /// </summary>
    private static void RenderHotkeysTab()
    {
        var config = AAF.Commands;
        string[] labels = ["Follow", "Pause / Unpause Followers", "Loot All", "Pass All Items", "Pass One Item", "Follow Me Now", "All Stop",
            "Use Dimension Door", "Use What I'm Using", "Follow Distance: Near", "Follow Distance: Mid", "Follow Distance: Far"];
        var labelWidth = 0f;
        foreach (var label in labels)
            labelWidth = Math.Max(labelWidth, ImGui.CalcTextSize(label).X);
        // Key text starts 20 pixels past the widest label, and the Set and Clear buttons start 150
        // pixels after that.
        var keyX = labelWidth + 20f;
        var buttonsX = keyX + 150f;
        // Each row gets the current binding and a setter that writes its own config property.
        void Row(string label, HotkeyAction action, HotKeyBinding? binding, Action<HotKeyBinding?> set) => RenderHotkeyRow(label, action, binding, set, keyX, buttonsX);
        Row("Follow", HotkeyAction.Follow, config.FollowHotkey, k => config.FollowHotkey = k);
        Row("Pause / Unpause Followers", HotkeyAction.PauseFollowers, config.ToggleHotkey, k => config.ToggleHotkey = k);
        Row("Loot All", HotkeyAction.LootAll, config.LootAllHotkey, k => config.LootAllHotkey = k);
        Row("Pass All Items", HotkeyAction.PassAllItems, config.PassAllItemsHotkey, k => config.PassAllItemsHotkey = k);
        Row("Pass One Item", HotkeyAction.PassOneItem, config.PassOneItemHotkey, k => config.PassOneItemHotkey = k);
        Row("Follow Me Now", HotkeyAction.FollowMeNow, config.FollowMeNowHotkey, k => config.FollowMeNowHotkey = k);
        Row("All Stop", HotkeyAction.AllStop, config.AllStopHotkey, k => config.AllStopHotkey = k);
        Row("Use Dimension Door", HotkeyAction.UseDimensionDoor, config.DimensionDoorHotkey, k => config.DimensionDoorHotkey = k);
        Row("Use What I'm Using", HotkeyAction.UseWhatImUsing, config.UseLeaderSelectionHotkey, k => config.UseLeaderSelectionHotkey = k);
        Row("Follow Distance: Near", HotkeyAction.DistanceNear, config.FollowDistanceNearHotkey, k => config.FollowDistanceNearHotkey = k);
        Row("Follow Distance: Mid", HotkeyAction.DistanceMid, config.FollowDistanceMidHotkey, k => config.FollowDistanceMidHotkey = k);
        Row("Follow Distance: Far", HotkeyAction.DistanceFar, config.FollowDistanceFarHotkey, k => config.FollowDistanceFarHotkey = k);
    }

    /// <summary>
    /// Set only records the action in CapturingHotkey, which turns this row's key text into the
    /// prompt. Clear stores null through the setter and saves the commands config at once.
    /// </summary>
    private static void RenderHotkeyRow(string label, HotkeyAction action, HotKeyBinding? binding, Action<HotKeyBinding?> set, float keyX, float buttonsX)
    {
        var capturing = CapturingHotkey == action;
        ImGui.Text(label);
        ImGui.SameLine();
        ImGui.SetCursorPosX(keyX);
        if (capturing)
            ImGui.TextColored(new Vector4(1f, 1f, 0f, 1f), "Press a key...");
        else
            ImGui.Text(binding?.ToString() ?? "(none)");
        ImGui.SameLine();
        ImGui.SetCursorPosX(buttonsX);
        // The "##action" suffix gives each row's Set and Clear buttons a unique ID despite their
        // identical labels.
        if (ImGui.Button($"Set##{action}"))
            CapturingHotkey = action;
        ImGui.SameLine();
        if (ImGui.Button($"Clear##{action}"))
        {
            set(null);
            AAF.Commands.Save();
            Log.Info($"AAF: Hotkey cleared - {action}");
        }
    }

    /// <summary>
    /// Draws nothing until OpenTriggerEditor sets a target. An ID not yet in the leader's follower
    /// list gets a new entry added there. A blank name is filled from FollowerData when a matching
    /// character is valid.
    /// </summary>
    private static void RenderTriggerEditor(IDdoGameDataProvider _)
    {
        if (triggerEditorTarget == 0)
            return;
        var leader = AAF.Character;
        if (leader == null)
        {
            triggerEditorTarget = 0;
            return;
        }
        leader.Followers ??= [];
        var follower = leader.Followers.FirstOrDefault(f => f.CharacterId == triggerEditorTarget);
        if (follower == null)
        {
            follower = new FollowerEntry(){CharacterId = triggerEditorTarget};
            leader.Followers.Add(follower);
        }
        if (string.IsNullOrEmpty(follower.Name))
        {
            var character = FollowerData.Characters().FirstOrDefault(c => c.Id() == follower.CharacterId);
            if (character.IsValid())
                follower.Name = character.Name();
        }
        var allHotbars = FollowerData.HotbarData();
        var hotbars = allHotbars.FirstOrDefault(x => x?.CharacterId == follower.CharacterId);
        // Logs the follower's hotbar data once per change of target rather than every frame.
        if (lastTriggerEditorTarget != follower.CharacterId)
        {
            lastTriggerEditorTarget = follower.CharacterId;
            Log.Info($"Trigger editor opened for 0x{follower.CharacterId:X16} ({follower.Name ?? "unnamed"}): {((hotbars != null) ? $"{hotbars.Bars?.Count ?? 0} bar(s) of icons" : "NO hotbar data for this follower")}; data held for: {((allHotbars.Count == 0) ? "nobody" : string.Join(" ", allHotbars.Select(x => $"0x{x.CharacterId:X16}")))}");
        }
        var open = true;
        // "###trigEditor" keeps one window ID for every follower, so switching followers reuses
        // the same window.
        if (ImGui.Begin($"Edit Triggers - {follower.Name ?? "Follower"}###trigEditor", ref open, ImGuiWindowFlags.AlwaysAutoResize | ImGuiWindowFlags.NoCollapse))
        {
            // The combo shows 1-based hotbar numbers with 0 for Off, while hotbar Index is
            // 0-based. A rendered Index 2 shows as 3, and picking 5 calls SetRenderHotbar with
            // index 4.
            var renderedHotbar = follower.Hotbars?.FirstOrDefault(b => b.Render);
            var renderIndex = ((renderedHotbar != null) ? (renderedHotbar.Index + 1) : 0);
            // Defaults to hireling 1 when no hotbar is rendered.
            var hirelingNumber = renderedHotbar?.HirelingNumber ?? 1;
            var changed = false;
            ImGui.Text("Render hotbar");
            ImGui.SameLine();
            changed |= OffOrIntCombo($"##rb_{follower.CharacterId:X16}", ref renderIndex, 10, 56f);
            if (renderIndex > 0)
            {
                ImGui.SameLine();
                ImGui.Text("as Hireling #");
                ImGui.SameLine();
                changed |= IntCombo($"##hn_{follower.CharacterId:X16}", ref hirelingNumber, 1, 5, 40f);
            }
            // Any pick in either combo, even re-picking the current value, rewrites the render
            // flags and saves.
            if (changed)
            {
                if (renderIndex == 0)
                    ClearRenderHotbar(follower);
                else
                    SetRenderHotbar(follower, renderIndex - 1, hirelingNumber);
            }
            ImGui.Spacing();
            if (PendingKeyCapture != null)
                ImGui.TextColored(new Vector4(1f, 1f, 0f, 1f), "Listening for a key... (Esc to cancel)");
            ImGui.Text("Click a hotbar to map your inputs to its slots.");
            ImGui.Spacing();
            // Draws ten cells. Each is followed by its slot bindings only when it is the selected
            // hotbar, so at most one bar is expanded.
            for (var hotbar = 0; hotbar < 10; hotbar++)
            {
                RenderHotbarCell(follower, hotbars, hotbar);
                if (selectedHotbar == hotbar)
                    RenderHotbarSlots(follower, hotbar);
            }
        }
        ImGui.End();
        // Closing cancels any pending key capture, drops empty mappings, saves, and resets all
        // editor state so the next opening starts fresh.
        if (!open)
        {
            PendingKeyCapture = null;
            PruneHotbars(follower);
            SaveTriggers();
            triggerEditorTarget = 0;
            lastTriggerEditorTarget = 0;
            selectedHotbar = -1;
        }
    }

    // One clickable cell for a follower hotbar: the bar's slot icons with their key numbers on top.
    // Clicking a cell selects that hotbar; clicking the already-selected cell deselects it.
    private static void RenderHotbarCell(FollowerEntry follower, HotbarIconSet? hotbars, int index)
    {
        // Missing icon data leaves bar null; the cell still draws with its number and empty slots.
        HotbarIcons? bar = null;
        hotbars?.Bars?.TryGetValue(index, out bar);
        var selected = selectedHotbar == index;
        // Taken before the button is drawn so the number, icons and key labels can be drawn over
        // it with the window draw list.
        var origin = ImGui.GetCursorScreenPos();
        ImGui.PushStyleVar(ImGuiStyleVar.FramePadding, Vector2.Zero);
        // Transparent button colours, with a faint white on hover and press, let the bar
        // background image show through. The three colours and the one style var are popped right
        // after the button.
        ImGui.PushStyleColor(ImGuiCol.Button, Vector4.Zero);
        ImGui.PushStyleColor(ImGuiCol.ButtonHovered, new Vector4(1f, 1f, 1f, 0.1f));
        ImGui.PushStyleColor(ImGuiCol.ButtonActive, new Vector4(1f, 1f, 1f, 0.18f));
        // The selected bar is drawn with a warm tint.
        var tint = selected ? new Vector4(1f, 0.9f, 0.55f, 1f) : new Vector4(1f, 1f, 1f, 1f);
        var clicked = ImGui.ImageButton($"##bar_{follower.CharacterId:X16}_{index}", IconTextures.BarBackground(), new Vector2(BarWidth, BarHeight), Vector2.Zero, Vector2.One, Vector4.Zero, tint);
        ImGui.PopStyleColor(3);
        ImGui.PopStyleVar();
        var drawList = ImGui.GetWindowDrawList();
        drawList.AddText(origin + new Vector2(8f, 14f), ImGui.GetColorU32(new Vector4(0.92f, 0.86f, 0.62f, 1f)), (index + 1).ToString());
        for (var slot = 0; slot < 10; slot++)
        {
            var slotPos = origin + new Vector2(SlotOffsetX + SlotStride * slot, SlotOffsetY);
            HotbarIcon? icon;
            // An icon is drawn only if the slot has PNG data and IconTextures returns a non-zero
            // texture handle.
            if (bar?.Slots != null && bar.Slots.TryGetValue(slot, out icon) && icon?.Png != null)
            {
                var texture = IconTextures.Get(icon);
                if (texture != nint.Zero)
                    drawList.AddImage(texture, slotPos, slotPos + new Vector2(SlotIconSize, SlotIconSize));
            }
            // Slot keys read 1 to 9, then 0: slot 9 gives (9 + 1) % 10 = 0.
            var keyLabel = ((slot + 1) % 10).ToString();
            var keySize = ImGui.CalcTextSize(keyLabel);
            // Places the label in the icon's top-right corner. It is drawn once in black, one
            // pixel down and right, as a shadow, then in colour on top.
            var keyPos = slotPos + new Vector2(SlotIconSize - keySize.X - 1f, -1f);
            drawList.AddText(keyPos + new Vector2(1f, 1f), ImGui.GetColorU32(new Vector4(0f, 0f, 0f, 1f)), keyLabel);
            drawList.AddText(keyPos, ImGui.GetColorU32(new Vector4(0.92f, 0.89f, 0.78f, 1f)), keyLabel);
        }
        // Selection changes after drawing, so this frame's tint reflects the state before the
        // click.
        if (clicked)
            selectedHotbar = (selected ? -1 : index);
    }

    /// <summary>
    /// Lists all ten slots of the selected hotbar, each with its bindings and add combo.
    /// </summary>
    private static void RenderHotbarSlots(FollowerEntry follower, int hotbar)
    {
        for (var slot = 0; slot < 10; slot++)
            RenderSlotBindings(follower, hotbar, slot);
        ImGui.Spacing();
    }

    /// <summary>
    /// Draws one slot row: each binding with a remove button, then a "+" combo that adds either a
    /// catalog input or a raw key binding once a key is captured. The ID string joins follower,
    /// hotbar and slot so widgets stay unique across all slots.
    /// </summary>
    private static void RenderSlotBindings(FollowerEntry follower, int hotbar, int slot)
    {
        var mapping = FindSlot(follower, hotbar, slot);
        var id = $"{follower.CharacterId:X16}_{hotbar}_{slot}";
        // Right-aligns the slot number in two characters, so " 1 -" and "10 -" line up.
        ImGui.Text($"  {slot + 1,2} -");
        ImGui.SameLine();
        if (mapping?.Bindings != null && mapping.Bindings.Count > 0)
        {
            for (var i = 0; i < mapping.Bindings.Count; i++)
            {
                if (i > 0)
                {
                    ImGui.Text(BindingIndent);
                    ImGui.SameLine();
                }
                ImGui.Text(BindingLabel(mapping.Bindings[i]));
                ImGui.SameLine();
                // Only one binding can be removed per frame. After RemoveAt the indices shift, so
                // the loop stops instead of continuing over the changed list.
                if (!ImGui.Button($"x##rm_{id}_{i}"))
                    continue;
                mapping.Bindings.RemoveAt(i);
                SaveTriggers();
                break;
            }
        }
        else
            ImGui.TextColored(new Vector4(0.55f, 0.55f, 0.55f, 1f), "(empty)");
        ImGui.Text(BindingIndent);
        ImGui.SameLine();
        ImGui.SetNextItemWidth(150f);
        if (!ImGui.BeginCombo("##add_" + id, "+"))
            return;
        // Picking the custom entry adds nothing yet. It stores a callback that, given a key, adds
        // a key binding to this slot, creating the hotbar and slot mapping if needed, and saves.
        if (ImGui.Selectable("<Add Custom Binding>##custom_" + id, false))
        {
            PendingKeyCapture = delegate (HotKeyBinding key)
            {
                GetOrAddSlot(follower, hotbar, slot).Bindings.Add(new SlotBinding(){Key = key});
                SaveTriggers();
            };
        }
        // Each catalog pick adds an InputId binding at once. Nothing checks for an existing
        // binding, so picking the same action twice lists it twice.
        foreach (var input in InputActionCatalog.GetEntries())
        {
            if (!ImGui.Selectable($"{input.Label}##{input.Action}_{id}", false))
                continue;
            GetOrAddSlot(follower, hotbar, slot).Bindings.Add(new SlotBinding(){InputId = input.Action});
            SaveTriggers();
        }
        ImGui.EndCombo();
    }

    /// <summary>
    /// Read-only lookup that returns null when the hotbar list, the hotbar or the slot is missing,
    /// so drawing a slot never creates mappings.
    /// </summary>
    private static SlotMapping? FindSlot(FollowerEntry follower, int hotbar, int slot)
    {
        var found = follower.Hotbars?.FirstOrDefault(b => b.Index == hotbar)?.Slots?.FirstOrDefault(s => s.Index == slot);
        return found;
    }

    // Drops slots with no bindings left, and hotbars left without slots unless they are the rendered one.
    private static void PruneHotbars(FollowerEntry follower)
    {
        if (follower.Hotbars == null)
            return;
        // Loops over a copy so entries can be removed from the real list during the loop.
        foreach (var item in follower.Hotbars.ToList())
        {
            if (item == null)
            {
                follower.Hotbars.Remove(item);
                continue;
            }
            item.Slots ??= [];
            item.Slots.RemoveAll(s => s?.Bindings == null || s.Bindings.Count == 0);
            // A hotbar with no slots survives if it carries the render flag, because
            // SetRenderHotbar can create a hotbar only to mark it as rendered.
            if (item.Slots.Count == 0 && !item.Render)
                follower.Hotbars.Remove(item);
        }
    }

    /// <summary>
    /// Returns true when either entry is clicked, even if it was already the current style. The
    /// width is sized from the "Flat" text plus the arrow and the paddings.
    /// </summary>
    private static bool RingStyleCombo(string id, ref RingStyle style)
    {
        ImGui.Text("Ring Style:");
        ImGui.SameLine();
        ImGui.SetNextItemWidth(ImGui.CalcTextSize(RingStyleName(RingStyle.Flat)).X + ImGui.GetFrameHeight() + ImGui.GetStyle().FramePadding.X * 2f);
        var changed = false;
        if (ImGui.BeginCombo(id, RingStyleName(style)))
        {
            if (ImGui.Selectable(RingStyleName(RingStyle.Flat), style == RingStyle.Flat))
            {
                style = RingStyle.Flat;
                changed = true;
            }
            if (ImGui.Selectable(RingStyleName(RingStyle.Skirt), style == RingStyle.Skirt))
            {
                style = RingStyle.Skirt;
                changed = true;
            }
            ImGui.EndCombo();
        }
        return changed;
    }

    /// <summary>
    /// Any style other than Skirt is named "Flat".
    /// </summary>
    private static string RingStyleName(RingStyle style) => style switch
    {
        RingStyle.Skirt => "Skirt",
        _ => "Flat"
    };

    /// <summary>
    /// Options run from min to max inclusive, for example 1 to 5 for the hireling number. Returns
    /// true on any click, including re-picking the current value.
    /// </summary>
    private static bool IntCombo(string id, ref int value, int min, int max, float width)
    {
        var changed = false;
        ImGui.SetNextItemWidth(width);
        if (ImGui.BeginCombo(id, value.ToString()))
        {
            for (var option = min; option <= max; option++)
            {
                if (ImGui.Selectable($"{option}##{id}_{option}", option == value))
                {
                    value = option;
                    changed = true;
                }
            }
            ImGui.EndCombo();
        }
        return changed;
    }

    /// <summary>
    /// Works like IntCombo with an extra "Off" entry meaning 0, followed by options 1 to max. With
    /// max 10 there are eleven entries.
    /// </summary>
    private static bool OffOrIntCombo(string id, ref int value, int max, float width)
    {
        var changed = false;
        ImGui.SetNextItemWidth(width);
        if (ImGui.BeginCombo(id, value == 0 ? "Off" : value.ToString()))
        {
            if (ImGui.Selectable("Off##" + id + "_0", value == 0))
            {
                value = 0;
                changed = true;
            }
            for (var option = 1; option <= max; option++)
            {
                if (ImGui.Selectable($"{option}##{id}_{option}", option == value))
                {
                    value = option;
                    changed = true;
                }
            }
            ImGui.EndCombo();
        }
        return changed;
    }

    /// <summary>
    /// When the index is absent, creates a hotbar with no slot list; PruneHotbars and GetOrAddSlot
    /// both cope with that null list.
    /// </summary>
    private static HotbarMapping GetOrAddHotbar(FollowerEntry follower, int index)
    {
        follower.Hotbars ??= [];
        var hotbar = follower.Hotbars.FirstOrDefault(b => b.Index == index);
        if (hotbar == null)
        {
            hotbar = new HotbarMapping(){Index = index};
            follower.Hotbars.Add(hotbar);
        }
        return hotbar;
    }

    // Only one hotbar per follower is rendered.
    private static void SetRenderHotbar(FollowerEntry follower, int index, int hirelingNumber)
    {
        // Clearing every flag before setting one keeps at most one rendered hotbar per follower.
        follower.Hotbars ??= [];
        foreach (var hotbar in follower.Hotbars)
            hotbar.Render = false;
        var rendered = GetOrAddHotbar(follower, index);
        rendered.Render = true;
        rendered.HirelingNumber = hirelingNumber;
        SaveTriggers();
    }

    /// <summary>
    /// Only clears the flags. The hotbar entries stay until PruneHotbars drops the empty ones when
    /// the editor closes.
    /// </summary>
    private static void ClearRenderHotbar(FollowerEntry follower)
    {
        if (follower.Hotbars == null)
            return;
        foreach (var hotbar in follower.Hotbars)
            hotbar.Render = false;
        SaveTriggers();
    }

    /// <summary>
    /// Creates whatever is missing along the way: the hotbar list, hotbar, slot list, slot and
    /// binding list. Callers can then add to Bindings without null checks.
    /// </summary>
    private static SlotMapping GetOrAddSlot(FollowerEntry follower, int hotbarIndex, int slotIndex)
    {
        follower.Hotbars ??= [];
        var hotbar = follower.Hotbars.FirstOrDefault(l => l.Index == hotbarIndex);
        if (hotbar == null)
        {
            hotbar = new HotbarMapping(){Index = hotbarIndex, Slots = new List<SlotMapping>()};
            follower.Hotbars.Add(hotbar);
        }
        hotbar.Slots ??= [];
        var slot = hotbar.Slots.FirstOrDefault(l => l.Index == slotIndex);
        if (slot == null)
        {
            slot = new SlotMapping(){Index = slotIndex};
            hotbar.Slots.Add(slot);
        }
        slot.Bindings ??= [];
        return slot;
    }

    /// <summary>
    /// An InputId wins over a Key if both are set; a binding with neither shows "(unset)".
    /// </summary>
    private static string BindingLabel(SlotBinding binding)
    {
        if (binding.InputId.HasValue)
            return InputActionCatalog.GetLabel(binding.InputId.Value);
        return (binding.Key != null) ? $"Key: {binding.Key}" : "(unset)";
    }

    /// <summary>
    /// Every trigger edit saves through here, so the leader-settings save and TriggerSync.Publish
    /// happen together, in that order. If AAF.Character is null, only the publish runs.
    /// </summary>
    private static void SaveTriggers()
    {
        AAF.Character?.Save();
        TriggerSync.Publish();
    }
}
