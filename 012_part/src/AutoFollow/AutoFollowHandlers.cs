/*
 * Reacts to game-client events from the SDK event provider, with Register wiring each event to one
 * static handler here. Many handlers turn the local character's actions into FollowerBroadcast
 * commands: hotkeys, dialog choices, portal clicks, progress bars, target selection and item use.
 * Most of these are sent only while FollowGlue is not enabled. Other handlers, gated by settings
 * and by whether this character is following, accept invitations, teleports, quest shares and
 * resurrections. Key-down and key-up events also maintain a held-key set, which stands in for
 * user32 key polling off Windows; IsControlDown reads that state to decide Ctrl-modified
 * mirroring.
 */
using AutoFollow.UI;
using AwesomeAF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Helpers;
using Keys = AutoFollow.Keys;

namespace AutoFollow;

internal class AutoFollowHandlers
{
    /// <summary>
    /// Win32 key polling; the returned short has its high bit set while the key is physically down.
    /// It is only called when the process runs on Windows.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
    private static extern short NativeGetAsyncKeyState(int vKey);

    /// <summary>Keys the host reported down and not yet up; the key state where user32 is absent.</summary>
    private static readonly HashSet<int> heldKeys = new();

    /// <summary>
    /// The key's state with the high bit set while it is down. Without user32 it comes from the
    /// host's key events, a generic modifier code standing for both its left and right keys.
    /// </summary>
    public static short GetAsyncKeyState(int vKey)
    {
        // On Windows the live OS state is used and heldKeys is ignored.
        if (OperatingSystem.IsWindows())
            return NativeGetAsyncKeyState(vKey);
        // Folds a left or right modifier query onto its generic code so that a host event
        // reporting only the generic key still counts. For example, if the host reported ShiftKey
        // down and LShiftKey is queried, generic becomes ShiftKey and the key reads as down. The
        // fold runs one way only: querying ShiftKey does not match a held LShiftKey.
        int generic = (Keys)vKey switch { Keys.LShiftKey or Keys.RShiftKey => (int)Keys.ShiftKey, Keys.LControlKey or Keys.RControlKey => (int)Keys.ControlKey, Keys.LMenu or Keys.RMenu => (int)Keys.Menu, _ => vKey };
        // Key events and polling can run on different threads, so every access to the set takes
        // this lock.
        lock (heldKeys)
            return (short)(heldKeys.Contains(vKey) || heldKeys.Contains(generic) ? 0x8000 : 0);
    }

    /// <summary>
    /// Despite the name, this returns true when any valid follower beacon names the current
    /// character as leader and reports Paused. The toggle hotkey uses it to choose between Resume
    /// and Pause.
    /// </summary>
    private static bool IsCurrentCharacterActive()
    {
        // Nothing to check while no character is logged in.
        var characterId = AAF.Game()?.GetCurrentCharacterId() ?? 0;
        // A missing game instance or no logged-in character both yield 0 here, so neither is
        // treated as having paused followers.
        if (characterId == 0) return false;

        return FollowerStateMmf.ReadFollowerBeacons().Any(entry => entry.IsValid() && entry.LeaderId() == characterId && entry.State() == FollowState.Paused);
    }

    /// <summary>
    /// Subscribes each handler once; calling this twice would register duplicates. KeyDown and
    /// KeyUp must both be wired, or heldKeys would drift out of step off Windows.
    /// </summary>
    public static void Register(IDdoEventProvider provider)
    {
        provider.KeyDown.AddHandler(OnKeyDown);
        provider.KeyUp.AddHandler(OnKeyUp);
        provider.OnAirshipInvitation.AddHandler(OnAirshipInvitation);
        provider.OnChestClosed.AddHandler(OnChestClosed);
        provider.OnChestOpen.AddHandler(OnChestOpen);
        provider.OnDialogAction.AddHandler(OnDialogAction);
        provider.OnDialogEnd.AddHandler(OnDialogEnd);
        provider.OnEffectDialog.AddHandler(OnEffectDialog);
        provider.OnHotbarUsage.AddHandler(OnHotbarUsage);
        provider.OnHotbarChange.AddHandler(OnHotbarChange);
        provider.OnLevelup.AddHandler(OnLevelup);
        provider.OnLogin.AddHandler(OnLogin);
        provider.OnLogout.AddHandler(OnLogout);
        provider.OnQuestShare.AddHandler(OnQuestShare);
        provider.Party.OnInvitation.AddHandler(OnPartyInvitation);
        provider.OnPortalClose.AddHandler(OnPortalClose);
        provider.OnProgressStart.AddHandler(OnProgressStart);
        provider.OnProgressStop.AddHandler(OnProgressStop);
        provider.OnResurrectAttempt.AddHandler(OnResurrectAttempt);
        provider.OnRunScript.AddHandler(OnRunScript);
        provider.OnSelectObject.AddHandler(OnSelectObject);
        provider.OnUiEvent.AddHandler(OnUiEvent);
        provider.OnUserInput.AddHandler(OnUserInput);
        provider.OnUserInputState.AddHandler(HeldInputSync.OnSendInput);
    }

    /// <summary>
    /// Any hotbar change only raises a refresh request; the arguments are not examined.
    /// </summary>
    public static Task OnHotbarChange(HotbarChangeArgs args)
    {
        FollowerStateMmf.RequestHotbarRefresh();
        return Task.CompletedTask;
    }

    public static Task OnKeyDown(HotKeyEventArgs args)
    {
        // The key is recorded before any capture check, so keys swallowed by capture still count
        // as held until their key-up arrives.
        lock (heldKeys)
            heldKeys.Add(args.Key);

        // ── Hotkey rebinding capture ──
        // A modifier alone waits for the real key; Esc cancels.
        if (UIRenderer.CapturingHotkey != HotkeyAction.None)
        {
            // Rebinding capture has priority over the one-shot capture below and over all hotkey
            // matching, because it returns before reaching them.
            if (args.Key == (int)Keys.Escape) // Esc cancels capture
            {
                UIRenderer.CapturingHotkey = HotkeyAction.None;
                return Task.CompletedTask;
            }

            // Modifier-only presses leave capture active, so Ctrl then K is captured as K with
            // Ctrl=true from the event flags.
            if ((Keys)args.Key is Keys.None or Keys.ControlKey or Keys.LControlKey or Keys.RControlKey or Keys.ShiftKey or Keys.LShiftKey or Keys.RShiftKey or Keys.Menu or Keys.LMenu or Keys.RMenu)
            {
                return Task.CompletedTask; // wait for a non-modifier key
            }

            var bound = new HotKeyBinding
            {
                Key = (Keys)args.Key,
                Ctrl = args.Control,
                Shift = args.Shift,
                Alt = args.Alt
            };

            // An action with no case below still saves and clears the capture, with no binding
            // changed.
            var capture = AAF.Commands;
            switch (UIRenderer.CapturingHotkey)
            {
                case HotkeyAction.Follow:
                    capture!.FollowHotkey = bound;
                    break;
                case HotkeyAction.PauseFollowers:
                    capture!.ToggleHotkey = bound;
                    break;
                case HotkeyAction.PassAllItems:
                    capture!.PassAllItemsHotkey = bound;
                    break;
                case HotkeyAction.PassOneItem:
                    capture!.PassOneItemHotkey = bound;
                    break;
                case HotkeyAction.FollowMeNow:
                    capture!.FollowMeNowHotkey = bound;
                    break;
                case HotkeyAction.LootAll:
                    capture!.LootAllHotkey = bound;
                    break;
                case HotkeyAction.AllStop:
                    capture!.AllStopHotkey = bound;
                    break;
                case HotkeyAction.UseDimensionDoor:
                    capture!.DimensionDoorHotkey = bound;
                    break;
                case HotkeyAction.DistanceNear:
                    capture!.FollowDistanceNearHotkey = bound;
                    break;
                case HotkeyAction.DistanceMid:
                    capture!.FollowDistanceMidHotkey = bound;
                    break;
                case HotkeyAction.DistanceFar:
                    capture!.FollowDistanceFarHotkey = bound;
                    break;
                case HotkeyAction.UseWhatImUsing:
                    capture!.UseLeaderSelectionHotkey = bound;
                    break;
            }
            capture!.Save();
            // Logging happens before the reset so the message names the action that was bound.
            AAF.Log.Info($"Hotkey assigned - {UIRenderer.CapturingHotkey}: {bound}");
            UIRenderer.CapturingHotkey = HotkeyAction.None;
            return Task.CompletedTask;
        }

        // ── One-shot key capture ──
        // The next non-modifier key is handed to the waiting callback.
        if (UIRenderer.PendingKeyCapture != null)
        {
            if (args.Key == (int)Keys.Escape) // Esc cancels capture
            {
                UIRenderer.PendingKeyCapture = null;
                return Task.CompletedTask;
            }

            if ((Keys)args.Key is Keys.None or Keys.ControlKey or Keys.LControlKey or Keys.RControlKey or Keys.ShiftKey or Keys.LShiftKey or Keys.RShiftKey or Keys.Menu or Keys.LMenu or Keys.RMenu)
            {
                return Task.CompletedTask; // wait for a non-modifier key
            }

            var bound = new HotKeyBinding
            {
                Key = (Keys)args.Key,
                Ctrl = args.Control,
                Shift = args.Shift,
                Alt = args.Alt
            };

            // The callback is read and cleared before it is invoked, so a callback that starts
            // another capture keeps its new PendingKeyCapture instead of having it wiped.
            var callback = UIRenderer.PendingKeyCapture;
            UIRenderer.PendingKeyCapture = null;
            callback(bound);
            return Task.CompletedTask;
        }

        // Bare Ctrl key-downs are ignored.
        if ((Keys)args.Key is Keys.None or Keys.LControlKey or Keys.RControlKey)
        {
            return Task.CompletedTask;
        }

        var config = AAF.Commands;
        if (config == null)
        {
            return Task.CompletedTask;
        }

        // Each configured hotkey is tested independently, so if two bindings match the same key
        // event both actions run, in the order written.
        if (config.FollowHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: FollowHotkey detected.");
            // With nothing selected, GetValueOrDefault yields 0, which then fails the player
            // check.
            var selectedObjectId = AAF.Game().GetSelectedObjectId().GetValueOrDefault();
            // This early return also skips every later hotkey check and the shortcut router for
            // this key press.
            if (!selectedObjectId.IsPlayer())
            {
                // Only a player character can become the leader.
                return Task.CompletedTask;
            }

            Following.Follow(selectedObjectId);
        }

        if (config.ToggleHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: ToggleHotkey detected.");
            // If any follower of this character is paused, Resume is sent to all; otherwise Pause
            // is sent.
            FollowerBroadcast.Send(IsCurrentCharacterActive() ? FollowerCommand.Resume : FollowerCommand.Pause, 0, 0, 0);
        }

        if (config.PassAllItemsHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: PassAllItemsHotkey detected.");
            FollowerBroadcast.Send(FollowerCommand.PassAllItems, 0, 0, 0);
        }

        if (config.PassOneItemHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: PassOneItemHotkey detected.");
            var selectedObjectId = AAF.Game().GetSelectedObjectId().GetValueOrDefault();
            var playerId = AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
            // Both the selected object and the sender's own character id are needed; the command
            // carries the object first and the receiving player second.
            if (selectedObjectId != 0 && playerId != 0)
            {
                FollowerBroadcast.Send(FollowerCommand.PassOneItem, selectedObjectId, playerId, 0);
            }
        }

        if (config.LootAllHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: LootAllHotkey detected.");
            FollowerBroadcast.Send(FollowerCommand.LootAll, 0, 0, 0);
        }

        if (config.FollowMeNowHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: FollowMeNowHotkey detected.");
            Following.AllFollowMeNow();
        }

        if (config.AllStopHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: AllStopHotkey detected.");
            FollowerBroadcast.Send(FollowerCommand.AllStop, 0, 0, 0);
        }

        if (config.DimensionDoorHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: DimensionDoorHotkey detected.");
            FollowerBroadcast.Send(FollowerCommand.DimensionDoor, 0, 0, 0);
        }

        if (config.UseLeaderSelectionHotkey?.Matches(args) ?? false)
        {
            AAF.Log.Info("AAF: UseLeaderSelectionHotkey detected.");
            var selectedObjectId = AAF.Game().GetSelectedObjectId().GetValueOrDefault();
            // The leader's current selection travels as the first argument; nothing is sent
            // without a selection.
            if (selectedObjectId != 0)
            {
                FollowerBroadcast.Send(FollowerCommand.UseLeaderSelection, selectedObjectId, 0, 0);
            }
        }

        // Each preset is read from the character's own settings, so the three hotkeys apply
        // per-character distances.
        if (config.FollowDistanceNearHotkey?.Matches(args) ?? false) ApplyFollowDistance("Near", b => b.PresetNear);
        if (config.FollowDistanceMidHotkey?.Matches(args) ?? false) ApplyFollowDistance("Mid", b => b.PresetMid);
        if (config.FollowDistanceFarHotkey?.Matches(args) ?? false) ApplyFollowDistance("Far", b => b.PresetFar);

        // With FollowGlue enabled the router never sees raw hotkeys, matching the other
        // leader-side handlers that stand down in that mode.
        if (!FollowGlue.IsEnabled())
            ShortcutOutputRouter.HandleHotkey(args);

        return Task.CompletedTask;
    }

    // Apply a follow-distance preset to the local follower assignment.
    private static void ApplyFollowDistance(string presetName, Func<LeaderSettings, float> distanceSelector)
    {
        // Without a loaded character assignment the preset is silently ignored.
        var assignment = AAF.Character;
        if (assignment == null)
        {
            return;
        }

        // The chosen preset is clamped before storing, so an out-of-range saved preset cannot
        // produce an invalid follow distance. The log line prints the clamped value to two
        // decimals.
        assignment.FollowDistance = DistanceUnits.Clamp(distanceSelector(assignment));
        assignment.Save();
        AAF.Log.Info($"AAF: Follow distance set to {presetName} ({assignment.FollowDistance:F2}).");
    }

    public static Task OnKeyUp(HotKeyEventArgs args)
    {
        // Removing a key that was never recorded is harmless; HashSet.Remove just returns false.
        lock (heldKeys)
            heldKeys.Remove(args.Key);
        return Task.CompletedTask;
    }

    public static async Task OnAirshipInvitation(string inviter)
    {
        AAF.Log.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Airship Invitation received from {inviter}");
        var settings = AAF.Settings;
        // Only an explicit true setting accepts, and only while following. The 2.0 passed to the
        // dialog confirmer is given as-is.
        if (Following.IsFollowing() && settings != null && settings.AcceptAirshipInvites == true)
        {
            await GameActions.ConfirmLargeDialog(2.0);
        }
    }

    public static Task OnChestOpen(ulong chestId)
    {
        AAF.Log.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - OnChestOpen 0x{chestId:X16}");

        // The open container is recorded whether or not this character is following, so other code
        // can see it while leading too.
        Following.SetOpenContainer(chestId);

        var settings = AAF.Settings;
        if (Following.IsFollowing() && settings != null && settings.PassLootToLeader == true)
        {
            // The delay setting is in seconds and is clamped, then converted to whole milliseconds
            // by truncation; for example, 1.5 s becomes 1500 ms.
            int delay = (int)(FollowingConfig.ClampPassLootDelay(settings.PassLootDelaySeconds) * 1000f);
            // The wait and the loot pass run on the thread pool without being awaited, so the
            // chest-open event returns at once.
            _ = Task.Run(async () =>
            {
                await Task.Delay(delay);
                await GameActions.PassReservedLootToLeader();
            });
        }

        return Task.CompletedTask;
    }

    public static Task OnChestClosed(ulong chestId)
    {
        // Any close event clears the recorded container; the closed chest's id is not compared
        // with the one stored.
        Following.SetOpenContainer(null);
        return Task.CompletedTask;
    }

    public static Task OnDialogAction(byte? action)
    {
        AAF.Log.Debug($"OnDialogAction 0x{action.GetValueOrDefault():X2}");

        if (FollowGlue.IsEnabled())
            return Task.CompletedTask;

        if (IsControlDown())
        {
            AAF.Log.Info($"Issuing DialogUsage command {action} to followers.");

            // A null action, which is how OnDialogEnd arrives, is sent as 0xFF. A real action is
            // sent as 0xFF00 plus its byte: action 0x03 goes out as 0xFF03 and action 0xFF as
            // 0xFFFF. This keeps a real 0xFF distinct from the end signal.
            if (action == null)
                FollowerBroadcast.Send(FollowerCommand.DialogUsage, 0xFF, 0, 0);
            else
                FollowerBroadcast.Send(FollowerCommand.DialogUsage, action.Value | 0xFF00UL, 0, 0);
        }

        return Task.CompletedTask;
    }

    public static Task OnDialogEnd()
    {
        // A dialog ending follows the same Ctrl-gated broadcast path as an action, with a null
        // code.
        return OnDialogAction(null);
    }

    private static async Task OnEffectDialog(IEffectDialog dialog)
    {
        var settings = AAF.Settings;
        if (!Following.IsFollowing() || settings == null)
        {
            return;
        }

        var effectOriginator = (ulong)dialog.EffectOriginator;
        // Effects this character cast on itself are never auto-accepted.
        if (effectOriginator == AAF.Game().GetCurrentCharacterId())
        {
            return;
        }

        var propertyCollection = AAF.Game().PropertyMaster.GetPropertyCollection((uint)dialog.EffectDid);
        // The effect's description string is looked up by its property id; only effects whose text
        // starts with "Teleport to " are handled, and only when greater teleports are enabled.
        if (propertyCollection?.GetStringInfoProperty(268442198)?.Text.StartsWith("Teleport to ") == true &&
            settings.AcceptGreaterTeleports == true)
        {
            // The caster must be the character being followed or any configured target instance;
            // teleports from anyone else are left for the player.
            if (effectOriginator != Following.TargetId() &&
                !settings.Targets.Any(b => b.InstanceId == effectOriginator))
            {
                return;
            }

            // A short pause comes before answering the dialog.
            await Task.Delay(100);
            await GameActions.AcceptGreaterTeleport();
        }
    }

    public static Task OnHotbarUsage(IHotbarSlot slot)
    {
        AAF.Log.Debug($"OnHotbarUsage: {slot.Bar}.{slot.Slot}");

        // In FollowGlue mode no hotbar use is mirrored.
        if (FollowGlue.IsEnabled())
            return Task.CompletedTask;

        // Pass the slot's input action on.
        var action = slot.GetInputAction();
        if (action.HasValue)
        {
            ShortcutOutputRouter.HandleInput(action.Value);
        }

        // Expansion teleports are mirrored by their reference id.
        if (slot.ShortcutType == 20 && slot.ReferenceDid != 0 && slot.ItemIid != 0)
        {
            AAF.Log.Info($"Xpack teleport used (refDid 0x{slot.ReferenceDid:X8}), mirroring to followers.");
            FollowerBroadcast.Send(FollowerCommand.XpackTeleport, slot.ReferenceDid, 0, 0);
        }

        // Items used from a hotbar may be teleport clickies.
        if (slot.ItemIid != 0)
        {
            // This is started without being awaited; the helper catches its own exceptions, which
            // would otherwise go unobserved.
            XpackClickyTeleport(slot.ItemIid);
        }

        return Task.CompletedTask;
    }

    // Looks up the used item and, if it is a known teleport clicky, sends
    // the matching command to the followers.
    private static async Task XpackClickyTeleport(ulong itemId)
    {
        try
        {
            // The entity is fetched asynchronously for its weenie id. A missing entity, no weenie
            // id, or an id absent from TeleportDestinations ends the lookup without sending
            // anything.
            var weenieId = (await AAF.Game().GetEntityAsync(itemId))?.WeenieId;
            if (!weenieId.HasValue || !GameActions.TeleportDestinations.TryGetValue(weenieId.Value, out var command))
            {
                return;
            }

            AAF.Log.Info($"Teleport clicky 0x{weenieId.Value:X8} used, issuing {command} to followers.");
            FollowerBroadcast.Send(command, 0, 0, 0);
        }
        catch (Exception ex)
        {
            // Failures are only logged, since no caller awaits this task.
            AAF.Log.Error($"Failed to mirror teleport clicky for item 0x{itemId:X16}: {ex}");
        }
    }

    public static Task OnLevelup(ILevelupData data)
    {
        // Level-ups are received but no action is taken.
        return Task.CompletedTask;
    }

    public static Task OnLogin(ulong characterId)
    {
        // Each login starts the follow session afresh.
        Following.Session().Reset();
        return Task.CompletedTask;
    }

    public static Task OnLogout()
    {
        // Logout stops the session so no follow activity continues without a character.
        Following.Session().Stop();
        return Task.CompletedTask;
    }

    public static async Task OnPartyInvitation(ulong inviterId, string inviterName)
    {
        AAF.Log.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Party Invitation received from {inviterName}");

        var settings = AAF.Settings;
        if (settings != null && settings.AcceptPartyInvitations == true)
        {
            // Only invitations from clients running on this computer are accepted.
            if (EntitySnapshots.FindLatest(AAF.SessionMmf.ReadAll(), inviterId, DateTime.UtcNow) is null)
            {
                AAF.Log.Info($"AF: Ignoring party invitation from {inviterName} (0x{inviterId:X}) - not a client on this computer");
                return;
            }

            await GameActions.AcceptPartyInvite();
        }
    }

    public static Task OnPortalClose(IPortalInfo portal)
    {
        AAF.Log.Info("OnPortalClose: " + JsonConvert.SerializeObject(portal, Formatting.Indented));

        // A ClosePortal broadcast is sent when the portal had no active instance outside
        // FollowGlue mode, or whenever its difficulty is null, regardless of mode.
        if ((!FollowGlue.IsEnabled() && portal.ActiveInstanceDid == 0) || portal.QuestGenericDifficulty == null)
        {
            FollowerBroadcast.Send(FollowerCommand.ClosePortal, 0, 0, 0);
        }

        return Task.CompletedTask;
    }

    public static Task OnProgressStart(string text)
    {
        AAF.Log.Debug("OnProgressStart: " + text);

        // The in-progress flag is set before any broadcast, so OnProgressStop can tell a tracked
        // progress bar from a stray stop event.
        Following.SetInProgress(true);

        if (!FollowGlue.IsEnabled())
        {
            // Only these exact progress texts are mirrored; any other text just marks progress.
            switch (text)
            {
                case "Mounting up!":
                    AAF.Log.Info("Issuing Mount command to followers.");
                    FollowerBroadcast.Send(FollowerCommand.Mount, 0, 0, 0);
                    break;
                case "Recalling...":
                    AAF.Log.Info("Issuing Recall command to followers.");
                    FollowerBroadcast.Send(FollowerCommand.Recall, 0, 0, 0);
                    break;
            }
        }

        return Task.CompletedTask;
    }

    public static Task OnProgressStop(string text)
    {
        // The flag must be checked before it is cleared below; a successful completion of a
        // tracked progress then suppresses mounting.
        if (Following.InProgress() && text == "Success!")
        {
            GameActions.SuppressMount();
        }

        Following.SetInProgress(false);
        Following.IsFollowing();
        return Task.CompletedTask;
    }

    public static async Task OnQuestShare(uint questId)
    {
        AAF.Log.Debug($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Quest Share: 0x{questId:X8}");

        // After the delay the setting is read again, so a change made during the wait is
        // respected.
        if (Following.IsFollowing() && AAF.Settings != null)
        {
            await Task.Delay(100);
            if (AAF.Settings?.AcceptQuestShares == true)
                await GameActions.AcceptQuestShare();
        }
    }

    public static async Task OnResurrectAttempt(IConfirmResurrectionMessage message)
    {
        AAF.Log.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Resurrection received from {message.Caster} " +
                    $"(state {Following.Session().State}, accept {AAF.Settings?.AcceptResurrections})");
        // Resurrections are accepted only in FollowGlue mode. A missing setting value counts as
        // accept, because only an explicit false blocks it.
        if (FollowGlue.IsEnabled() && AAF.Settings != null)
        {
            await Task.Delay(100);
            if (AAF.Settings?.AcceptResurrections != false)
                await GameActions.AcceptResurrection();
        }
    }

    public static Task OnRunScript(ScriptEventArgs args)
    {
        // The script effect id is compared as given; all other effects are ignored.
        var isTrackedScript = args.FxId == 0x10000D64;

        // A leader running the script on itself tells the followers; a
        // follower reacts when the script comes from its leader.
        if (!FollowGlue.IsEnabled() && isTrackedScript &&
            args.ScriptTargetIid == args.ScriptSourceIid &&
            args.ScriptTargetIid == AAF.Game().GetCurrentCharacterId())
        {
            FollowerBroadcast.Send(FollowerCommand.ScriptEffect, 0, 0, 0);
        }
        else if (Following.IsFollowing() && isTrackedScript && args.ScriptSourceIid == Following.TargetId() &&
                 AAF.Settings?.JumpWithTarget != false)
        {
            GameActions.Jump(false);
        }
        return Task.CompletedTask;
    }

    public static Task OnSelectObject(ulong objectId)
    {
        // Mirror the leader's target selection to the followers.
        if (!FollowGlue.IsEnabled())
        {
            AAF.Log.Info($"AF: Issuing select command : 0x{objectId:X16}");
            // Every selection is broadcast, including whatever id the client reports when the
            // selection clears.
            FollowerBroadcast.Send(FollowerCommand.Select, objectId, 0, 0);
        }

        return Task.CompletedTask;
    }

    public static Task OnUiEvent(IUiEvent uiEvent)
    {
        if (uiEvent == null || FollowGlue.IsEnabled())
        {
            return Task.CompletedTask;
        }

        // Known window ids use their enum name, which the hotbar parsing below relies on; unknown
        // ids fall back to hex text.
        var id = Enum.IsDefined(typeof(UIElementID), uiEvent.UiElementWindowId)
            ? ((UIElementID)uiEvent.UiElementWindowId).ToString()
            : $"0x{uiEvent.UiElementWindowId:X8}";

        if (uiEvent.UiElementWindowId == 0x10000BD9)
        {
            if (uiEvent.MouseEventType == MouseEventType.LButtonDown)
            {
                // The two control ids are matched as given. If both were present, only EnterPortal
                // would be sent.
                if (uiEvent.UiElementControlIds.Contains(0x10000E1Du))
                {
                    AAF.Log.Info("Issuing EnterPortal command to followers.");
                    FollowerBroadcast.Send(FollowerCommand.EnterPortal, 0, 0, 0);
                }
                else if (uiEvent.UiElementControlIds.Contains(0x10000E1Cu))
                {
                    AAF.Log.Info("Issuing ClosePortal command to followers.");
                    FollowerBroadcast.Send(FollowerCommand.ClosePortal, 0, 0, 0);
                }
            }
        }
        else if (uiEvent.UiElementWindowId == (uint)UIElementID.ShortcutsBar)
        {
            if (uiEvent.MouseEventType == MouseEventType.LButtonDown)
            {
                // The column defaults to 1 when the click falls outside both slot strips.
                var col = 1;
                var hotbar = AAF.Game().GetPrimaryHotbar() ?? -1;
                var mouseWindowLocation = uiEvent.MouseWindowLocation;
                if (id.EndsWith("Vertical_MarkerList") &&
                    mouseWindowLocation.X > 10 && mouseWindowLocation.X < 46 && mouseWindowLocation.Y > 19 &&
                    mouseWindowLocation.Y < 380)
                {
                    // Slots are 36 pixels apart starting at 20. For example, a click at Y=92 gives
                    // (92-20)/36 = 2, and integer division truncates.
                    col = ((mouseWindowLocation.Y - 20) / 36);
                }
                else if (mouseWindowLocation.Y > 10 && mouseWindowLocation.Y < 46 && mouseWindowLocation.X > 19 &&
                         mouseWindowLocation.X < 380)
                {
                    // This is the same mapping along X for horizontal bars; X=130 gives
                    // (130-20)/36 = 3.
                    col = ((mouseWindowLocation.X - 20) / 36);
                }

                if (id != "ShortcutsBar")
                {
                    // The bar number is the text from index 16 up to the first underscore in the
                    // element name; a name without an underscore there would make the slice throw.
                    hotbar = int.Parse(id[16..(id.IndexOf("_"))]);
                }

                _ = AAF.Game().GetHotbarMap()[(hotbar * 10) + col];
            }
        }

        return Task.CompletedTask;
    }

    public static Task OnUserInput(uint action, ulong objectId)
    {
        // Input codes are named through either action enum when defined, for readability in the
        // debug log only.
        if (Enum.IsDefined(typeof(InputActions), action))
        {
            AAF.Log.Debug($"AF: Intercepted Input: {(InputActions)action}.");
        }
        else if (Enum.IsDefined(typeof(AltInputActions), action))
        {
            AAF.Log.Debug($"AF: Intercepted Input: {(AltInputActions)action}.");
        }
        else
        {
            AAF.Log.Debug($"AF: Intercepted Input: {action:X8}.");
        }

        if (!FollowGlue.IsEnabled())
            ShortcutOutputRouter.HandleInput(action);

        // Only this listed set of action codes, used with Ctrl held, mirrors object use to
        // followers.
        switch (action)
        {
            case 0x10000125:
            case 0x10000143:
            case 0x10000195:
            case 0x10000196:
            case 0x100001A5:
            case 0x10000239:
                if (IsControlDown())
                {
                    // If the game itself would do nothing with Ctrl held, the leader uses the
                    // object locally; followers are sent UseObject either way.
                    if (IsUnboundWithControl(action))
                    {
                        AAF.Game().UseObject(objectId);
                    }

                    FollowerBroadcast.Send(FollowerCommand.UseObject, objectId, 0, 0);
                }

                break;
        }

        return Task.CompletedTask;
    }

    // True when the action's key, pressed with Ctrl and the current
    // Shift/Alt state, is bound to nothing in the game's keymap and is not a
    // plugin hotkey, so the leader has to use the object itself.
    private static bool IsUnboundWithControl(uint action)
    {
        try
        {
            var keymap = AAF.Game()?.Keymap;
            if (keymap is null)
            {
                return false;
            }

            // The keymap is queried by enum name; an undefined code's name is just its number
            // text.
            var hotkey = keymap.GetHotkey(((InputActions)action).ToString());
            // No binding, a non-positive key, or a binding that already includes Ctrl means the
            // Ctrl variant is not a free combination.
            if (hotkey is null || hotkey.Key <= 0 || hotkey.Control)
            {
                return false;
            }

            var shiftDown = IsEitherKeyDown(Keys.LShiftKey, Keys.RShiftKey);
            var altDown = IsEitherKeyDown(Keys.LMenu, Keys.RMenu);
            // The current Shift and Alt state must equal the binding's, or the key press was not
            // this action's binding plus Ctrl.
            if (shiftDown != hotkey.Shift || altDown != hotkey.Alt)
            {
                return false;
            }

            // A plugin hotkey on the same combination takes precedence.
            var controlHotkey = HotKeyEventArgs.FromKeys(hotkey.Key, true, hotkey.Shift, hotkey.Alt);
            if ((AAF.Commands?.IsAnyHotkey(controlHotkey) ?? false) || ShortcutOutputRouter.IsGestureBound(controlHotkey))
            {
                return false;
            }

            // The only true result comes when the game maps the Ctrl combination to DoNothing.
            return keymap.GetAction(controlHotkey) == AltInputActions.DoNothing.ToString();
        }
        catch (Exception ex)
        {
            // Any lookup failure is treated as "bound", so the leader does not use the object a
            // second time.
            AAF.Log.Debug($"AF: Ctrl+Use DoNothing check failed: {ex.Message}");
            return false;
        }
    }

    private static bool IsEitherKeyDown(Keys first, Keys second)
    {
        // Masking with 0x8000 tests the high bit after promotion to int. A down state of -32768
        // still yields 0x8000, and the low bit that Windows may also set is ignored.
        return (GetAsyncKeyState((int)first) & 0x8000) != 0 || (GetAsyncKeyState((int)second) & 0x8000) != 0;
    }

    /// <summary>
    /// Checks only the sided Ctrl codes. Off Windows, GetAsyncKeyState folds them onto a held
    /// generic ControlKey, so either form reported by the host counts.
    /// </summary>
    public static bool IsControlDown()
    {
        short leftControl = GetAsyncKeyState((int)Keys.LControlKey);
        short rightControl = GetAsyncKeyState((int)Keys.RControlKey);
        return (leftControl & 0x8000) != 0 || (rightControl & 0x8000) != 0;
    }
}
