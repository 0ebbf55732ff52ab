using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using AutoFollow;
using Newtonsoft.Json;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Helpers;
using Keys = AutoFollow.Keys;

namespace 렺;

internal class AutoFollowHandlers
{
    [DllImport("user32.dll")]
    public static extern short GetAsyncKeyState(int vKey);

    private static bool IsCurrentCharacterActive()
    {
        // Nothing to check while no character is logged in.
        var characterId = AAF.례()?.GetCurrentCharacterId() ?? 0;
        if (characterId == 0) return false;

        return 렗.례().Any(entry => entry.렺() && entry.렠() == characterId && entry.렌() == 롚.롄롞);
    }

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
        provider.OnUserInputState.AddHandler(렁.렺);
    }

    public static Task OnHotbarChange(HotbarChangeArgs args)
    {
        렗.렺();
        return Task.CompletedTask;
    }

    public static Task OnKeyDown(HotKeyEventArgs args)
    {
        // ── Hotkey rebinding capture ──
        // A modifier alone waits for the real key; Esc cancels.
        if (롩.롄렕 != 렛.롬)
        {
            if (args.Key == 27) // Esc cancels capture
            {
                롩.롄렕 = 렛.롬;
                return Task.CompletedTask;
            }

            if (args.Key is 0 or 17 or 162 or 163 or 16 or 160 or 161 or 18 or 164 or 165)
            {
                return Task.CompletedTask; // wait for a non-modifier key
            }

            var bound = new 렸
            {
                렌롛 = (Keys)args.Key,
                렌롊 = args.Control,
                렌롃 = args.Shift,
                렌렋 = args.Alt
            };

            var capture = AAF.렠();
            switch (롩.롄렕)
            {
                case 렛.렖:
                    capture!.례렆 = bound;
                    break;
                case 렛.렂:
                    capture!.례렍 = bound;
                    break;
                case 렛.롒:
                    capture!.례롍 = bound;
                    break;
                case 렛.렩:
                    capture!.례롫 = bound;
                    break;
                case 렛.렔:
                    capture!.례롆 = bound;
                    break;
                case 렛.럼:
                    capture!.례롕 = bound;
                    break;
                case 렛.렯:
                    capture!.례렗 = bound;
                    break;
                case 렛.렇:
                    capture!.례롞 = bound;
                    break;
                case 렛.로:
                    capture!.례렘 = bound;
                    break;
                case 렛.렝:
                    capture!.례레 = bound;
                    break;
                case 렛.렪:
                    capture!.례롎 = bound;
                    break;
                case 렛.렴:
                    capture!.례렾 = bound;
                    break;
            }
            capture!.렢();
            AAF.cc.Info($"Hotkey assigned - {롩.롄렕}: {bound}");
            롩.롄렕 = 렛.롬;
            return Task.CompletedTask;
        }

        // ── One-shot key capture ──
        // The next non-modifier key is handed to the waiting callback.
        if (롩.롄렰 != null)
        {
            if (args.Key == 27) // Esc cancels capture
            {
                롩.롄렰 = null;
                return Task.CompletedTask;
            }

            if (args.Key is 0 or 17 or 162 or 163 or 16 or 160 or 161 or 18 or 164 or 165)
            {
                return Task.CompletedTask; // wait for a non-modifier key
            }

            var bound = new 렸
            {
                렌롛 = (Keys)args.Key,
                렌롊 = args.Control,
                렌롃 = args.Shift,
                렌렋 = args.Alt
            };

            var callback = 롩.롄렰;
            롩.롄렰 = null;
            callback(bound);
            return Task.CompletedTask;
        }

        // Bare Ctrl key-downs are ignored.
        if (args.Key is 0 or 162 or 163)
        {
            return Task.CompletedTask;
        }

        var config = AAF.렠();
        if (config == null)
        {
            return Task.CompletedTask;
        }

        if (config.례렆?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: FollowHotkey detected.");
            var selectedObjectId = AAF.례().GetSelectedObjectId().GetValueOrDefault();
            if (!selectedObjectId.IsPlayer())
            {
                // Only a player character can become the leader.
                return Task.CompletedTask;
            }

            렌.렺(selectedObjectId);
        }

        if (config.례렍?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: ToggleHotkey detected.");
            롆.렺(IsCurrentCharacterActive() ? 롸.렳 : 롸.렷, 0, 0, 0);
        }

        if (config.례롍?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: PassAllItemsHotkey detected.");
            롆.렺(롸.PassAllItems, 0, 0, 0);
        }

        if (config.례롫?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: PassOneItemHotkey detected.");
            var selectedObjectId = AAF.례().GetSelectedObjectId().GetValueOrDefault();
            var playerId = AAF.례().GetCurrentCharacterId().GetValueOrDefault();
            if (selectedObjectId != 0 && playerId != 0)
            {
                롆.렺(롸.PassOneItem, selectedObjectId, playerId, 0);
            }
        }

        if (config.례롕?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: LootAllHotkey detected.");
            롆.렺(롸.LootAll, 0, 0, 0);
        }

        if (config.례롆?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: FollowMeNowHotkey detected.");
            렌.롚();
        }

        if (config.례렗?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: AllStopHotkey detected.");
            롆.렺(롸.AllStop, 0, 0, 0);
        }

        if (config.례롞?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: DimensionDoorHotkey detected.");
            롆.렺(롸.DimensionDoor, 0, 0, 0);
        }

        if (config.례렾?.렺(args) ?? false)
        {
            AAF.cc.Info("AAF: UseLeaderSelectionHotkey detected.");
            var selectedObjectId = AAF.례().GetSelectedObjectId().GetValueOrDefault();
            if (selectedObjectId != 0)
            {
                롆.렺(롸.UseLeaderSelection, selectedObjectId, 0, 0);
            }
        }

        if (config.례렘?.렺(args) ?? false) ApplyFollowDistance("Near", b => b.례렦);
        if (config.례레?.렺(args) ?? false) ApplyFollowDistance("Mid", b => b.례롤);
        if (config.례롎?.렺(args) ?? false) ApplyFollowDistance("Far", b => b.례롬);

        if (!렌.롉())
            렍.렺(args);

        return Task.CompletedTask;
    }

    // Apply a follow-distance preset to the local follower assignment.
    private static void ApplyFollowDistance(string presetName, Func<롬, float> distanceSelector)
    {
        var assignment = AAF.롸();
        if (assignment == null)
        {
            return;
        }

        assignment.례력 = 렻.렺(distanceSelector(assignment));
        assignment.렸();
        AAF.cc.Info($"AAF: Follow distance set to {presetName} ({assignment.례력:F2}).");
    }

    public static Task OnKeyUp(HotKeyEventArgs args)
    {
        return Task.CompletedTask;
    }

    public static async Task OnAirshipInvitation(string inviter)
    {
        AAF.cc.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Airship Invitation received from {inviter}");
        var constants = AAF.렛();
        if (렌.렲() && constants != null && constants.례렲 == true)
        {
            await 렲.렺(2.0);
        }
    }

    public static Task OnChestOpen(ulong chestId)
    {
        AAF.cc.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - OnChestOpen 0x{chestId:X16}");

        렌.롸().렺(chestId);

        var constants = AAF.렛();
        if (렌.렲() && constants != null && constants.례롄 == true)
        {
            int delay = (int)(럽.롄(constants.례렠) * 1000f);
            _ = Task.Run(async () =>
            {
                await Task.Delay(delay);
                await 렲.례();
            });
        }

        return Task.CompletedTask;
    }

    public static Task OnChestClosed(ulong chestId)
    {
        렌.롸().렺(null);
        return Task.CompletedTask;
    }

    public static Task OnDialogAction(byte? action)
    {
        AAF.cc.Debug($"OnDialogAction 0x{action.GetValueOrDefault():X2}");

        if (렌.롉())
            return Task.CompletedTask;

        if (IsControlDown())
        {
            AAF.cc.Info($"Issuing DialogUsage command {action} to followers.");

            if (action == null)
                롆.렺(롸.DialogUsage, 0xFF, 0, 0);
            else
                롆.렺(롸.DialogUsage, action.Value | 0xFF00UL, 0, 0);
        }

        return Task.CompletedTask;
    }

    public static Task OnDialogEnd()
    {
        return OnDialogAction(null);
    }

    private static async Task OnEffectDialog(IEffectDialog dialog)
    {
        var constants = AAF.렛();
        if (!렌.렲() || constants == null)
        {
            return;
        }

        var effectOriginator = (ulong)dialog.EffectOriginator;
        if (effectOriginator == AAF.례().GetCurrentCharacterId())
        {
            return;
        }

        var propertyCollection = AAF.례().PropertyMaster.GetPropertyCollection((uint)dialog.EffectDid);
        if (propertyCollection?.GetStringInfoProperty(268442198)?.Text.StartsWith("Teleport to ") == true &&
            constants.례렌 == true)
        {
            if (effectOriginator != 렌.cj() &&
                !constants.렌렶.Any(b => b.렌롮 == effectOriginator))
            {
                return;
            }

            await Task.Delay(100);
            await 렲.ci();
        }
    }

    public static Task OnHotbarUsage(IHotbarSlot slot)
    {
        AAF.cc.Debug($"OnHotbarUsage: {slot.Bar}.{slot.Slot}");

        if (렌.롉())
            return Task.CompletedTask;

        // Pass the slot's input action on.
        var action = slot.GetInputAction();
        if (action.HasValue)
        {
            렍.렺(action.Value);
        }

        // Expansion teleports are mirrored by their reference id.
        if (slot.ShortcutType == 20 && slot.ReferenceDid != 0 && slot.ItemIid != 0)
        {
            AAF.cc.Info($"Xpack teleport used (refDid 0x{slot.ReferenceDid:X8}), mirroring to followers.");
            롆.렺(롸.XpackTeleport, slot.ReferenceDid, 0, 0);
        }

        // Items used from a hotbar may be teleport clickies.
        if (slot.ItemIid != 0)
        {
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
            var weenieId = (await AAF.례().GetEntityAsync(itemId))?.WeenieId;
            if (!weenieId.HasValue || !렲.렒.TryGetValue(weenieId.Value, out var command))
            {
                return;
            }

            AAF.cc.Info($"Teleport clicky 0x{weenieId.Value:X8} used, issuing {command} to followers.");
            롆.렺(command, 0, 0, 0);
        }
        catch (Exception ex)
        {
            AAF.cc.Error($"Failed to mirror teleport clicky for item 0x{itemId:X16}: {ex}");
        }
    }

    public static Task OnLevelup(ILevelupData data)
    {
        return Task.CompletedTask;
    }

    public static Task OnLogin(ulong characterId)
    {
        렌.롸().련();
        return Task.CompletedTask;
    }

    public static Task OnLogout()
    {
        렌.롸().렺(롚.롄롕);
        return Task.CompletedTask;
    }

    public static async Task OnPartyInvitation(ulong inviterId, string inviterName)
    {
        AAF.cc.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Party Invitation received from {inviterName}");

        var constants = AAF.렛();
        if (constants != null && constants.례롉 == true)
        {
            // Only invitations from clients running on this computer are accepted.
            if (롳.렺(AAF.롚().ReadAll(), inviterId, DateTime.UtcNow) is null)
            {
                AAF.cc.Info($"AF: Ignoring party invitation from {inviterName} (0x{inviterId:X}) - not a client on this computer");
                return;
            }

            await 렲.롚();
        }
    }

    public static Task OnPortalClose(IPortalInfo portal)
    {
        AAF.cc.Info("OnPortalClose: " + JsonConvert.SerializeObject(portal, Formatting.Indented));

        if ((!렌.롉() && portal.ActiveInstanceDid == 0) || portal.QuestGenericDifficulty == null)
        {
            롆.렺(롸.ClosePortal, 0, 0, 0);
        }

        return Task.CompletedTask;
    }

    public static Task OnProgressStart(string text)
    {
        AAF.cc.Debug("OnProgressStart: " + text);

        렌.렺(true);

        if (!렌.롉())
        {
            switch (text)
            {
                case "Mounting up!":
                    AAF.cc.Info("Issuing Mount command to followers.");
                    롆.렺(롸.Mount, 0, 0, 0);
                    break;
                case "Recalling...":
                    AAF.cc.Info("Issuing Recall command to followers.");
                    롆.렺(롸.Recall, 0, 0, 0);
                    break;
            }
        }

        return Task.CompletedTask;
    }

    public static Task OnProgressStop(string text)
    {
        if (렌.례() && text == "Success!")
        {
            렲.렺();
        }

        렌.렺(false);
        렌.렲();
        return Task.CompletedTask;
    }

    public static async Task OnQuestShare(uint questId)
    {
        AAF.cc.Debug($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Quest Share: 0x{questId:X8}");

        if (렌.렲() && AAF.렛() != null)
        {
            await Task.Delay(100);
            if (AAF.렛()?.례롸 == true)
                await 렲.련();
        }
    }

    public static async Task OnResurrectAttempt(IConfirmResurrectionMessage message)
    {
        AAF.cc.Info($"AF: {DateTime.UtcNow:HH:mm:ss.fff} - Resurrection received from {message.Caster} " +
                    $"(state {렌.롸().롸()}, accept {AAF.렛()?.례렄})");
        if (렌.롉() && AAF.렛() != null)
        {
            await Task.Delay(100);
            if (AAF.렛()?.례렄 != false)
                await 렲.렸();
        }
    }

    public static Task OnRunScript(ScriptEventArgs args)
    {
        var isTrackedScript = args.FxId == 0x10000D64;

        // A leader running the script on itself tells the followers; a
        // follower reacts when the script comes from its leader.
        if (!렌.롉() && isTrackedScript &&
            args.ScriptTargetIid == args.ScriptSourceIid &&
            args.ScriptTargetIid == AAF.례().GetCurrentCharacterId())
        {
            롆.렺(롸.ScriptEffect, 0, 0, 0);
        }
        else if (렌.렲() && isTrackedScript && args.ScriptSourceIid == 렌.cj() &&
                 AAF.렛()?.렌렧 != false)
        {
            렲.렺(false);
        }
        return Task.CompletedTask;
    }

    public static Task OnSelectObject(ulong objectId)
    {
        // Mirror the leader's target selection to the followers.
        if (!렌.롉())
        {
            AAF.cc.Info($"AF: Issuing select command : 0x{objectId:X16}");
            롆.렺(롸.Select, objectId, 0, 0);
        }

        return Task.CompletedTask;
    }

    public static Task OnUiEvent(IUiEvent uiEvent)
    {
        if (uiEvent == null || 렌.롉())
        {
            return Task.CompletedTask;
        }

        var id = Enum.IsDefined(typeof(UIElementID), uiEvent.UiElementWindowId)
            ? ((UIElementID)uiEvent.UiElementWindowId).ToString()
            : $"0x{uiEvent.UiElementWindowId:X8}";

        if (uiEvent.UiElementWindowId == 0x10000BD9)
        {
            if (uiEvent.MouseEventType == MouseEventType.LButtonDown)
            {
                if (uiEvent.UiElementControlIds.Contains(0x10000E1Du))
                {
                    AAF.cc.Info("Issuing EnterPortal command to followers.");
                    롆.렺(롸.EnterPortal, 0, 0, 0);
                }
                else if (uiEvent.UiElementControlIds.Contains(0x10000E1Cu))
                {
                    AAF.cc.Info("Issuing ClosePortal command to followers.");
                    롆.렺(롸.ClosePortal, 0, 0, 0);
                }
            }
        }
        else if (uiEvent.UiElementWindowId == 0x10000CDD)
        {
            if (uiEvent.MouseEventType == MouseEventType.LButtonDown)
            {
                var col = 1;
                var hotbar = AAF.례().GetPrimaryHotbar() ?? -1;
                var mouseWindowLocation = uiEvent.MouseWindowLocation;
                if (id.EndsWith("Vertical_MarkerList") &&
                    mouseWindowLocation.X > 10 && mouseWindowLocation.X < 46 && mouseWindowLocation.Y > 19 &&
                    mouseWindowLocation.Y < 380)
                {
                    col = ((mouseWindowLocation.Y - 20) / 36);
                }
                else if (mouseWindowLocation.Y > 10 && mouseWindowLocation.Y < 46 && mouseWindowLocation.X > 19 &&
                         mouseWindowLocation.X < 380)
                {
                    col = ((mouseWindowLocation.X - 20) / 36);
                }

                if (id != "ShortcutsBar")
                {
                    hotbar = int.Parse(id[16..(id.IndexOf("_"))]);
                }

                _ = AAF.례().GetHotbarMap()[(hotbar * 10) + col];
            }
        }

        return Task.CompletedTask;
    }

    public static Task OnUserInput(uint action, ulong objectId)
    {
        if (Enum.IsDefined(typeof(InputActions), action))
        {
            AAF.cc.Debug($"AF: Intercepted Input: {(InputActions)action}.");
        }
        else if (Enum.IsDefined(typeof(AltInputActions), action))
        {
            AAF.cc.Debug($"AF: Intercepted Input: {(AltInputActions)action}.");
        }
        else
        {
            AAF.cc.Debug($"AF: Intercepted Input: {action:X8}.");
        }

        if (!렌.롉())
            렍.렺(action);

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
                    if (IsUnboundWithControl(action))
                    {
                        AAF.례().UseObject(objectId);
                    }

                    롆.렺(롸.UseObject, objectId, 0, 0);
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
            var keymap = AAF.례()?.Keymap;
            if (keymap is null)
            {
                return false;
            }

            var hotkey = keymap.GetHotkey(((InputActions)action).ToString());
            if (hotkey is null || hotkey.Key <= 0 || hotkey.Control)
            {
                return false;
            }

            var shiftDown = IsEitherKeyDown(Keys.LShiftKey, Keys.RShiftKey);
            var altDown = IsEitherKeyDown(Keys.LMenu, Keys.RMenu);
            if (shiftDown != hotkey.Shift || altDown != hotkey.Alt)
            {
                return false;
            }

            // A plugin hotkey on the same combination takes precedence.
            var controlHotkey = HotKeyEventArgs.FromKeys(hotkey.Key, true, hotkey.Shift, hotkey.Alt);
            if ((AAF.렠()?.렺(controlHotkey) ?? false) || 렍.롄(controlHotkey))
            {
                return false;
            }

            return keymap.GetAction(controlHotkey) == AltInputActions.DoNothing.ToString();
        }
        catch (Exception ex)
        {
            AAF.cc.Debug($"AF: Ctrl+Use DoNothing check failed: {ex.Message}");
            return false;
        }
    }

    private static bool IsEitherKeyDown(Keys first, Keys second)
    {
        return (GetAsyncKeyState((int)first) & 0x8000) != 0 || (GetAsyncKeyState((int)second) & 0x8000) != 0;
    }

    public static bool IsControlDown()
    {
        short leftControl = GetAsyncKeyState(162);
        short rightControl = GetAsyncKeyState(163);
        return (leftControl & 0x8000) != 0 || (rightControl & 0x8000) != 0;
    }
}
