/*
 * Carries out single game actions for this character: each public static method handles one
 * command or event by finding a UI element, hotbar slot or entity through AAF.Game() and then
 * clicking, invoking or using it. The dialog helpers read an element's rectangle with
 * GetUiElementLocationAsync and click at offsets measured from its size, so most of them do
 * nothing when the dialog is absent. Static fields hold timestamps and the last used door id,
 * which throttle mounting, door use and journal closing across calls. The loot methods read the
 * wielder id on items in the container given by Following.OpenContainer() and ask for them to be reassigned to the
 * leader or to a named character.
 */
namespace AutoFollow;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

/// <summary>
/// Stateless apart from the static throttle fields below, so every caller shares the same
/// cooldowns.
/// </summary>
internal class GameActions
{
    /// <summary>
    /// Weenie ids of the two teleport items: UseTeleportItem matches hotbar items against them, and
    /// TeleportDestinations maps each one to a FollowerCommand value.
    /// </summary>
    internal const uint D12TeleportWeenieId = 1879244951u;
    internal const uint EveningstarTeleportWeenieId = 1879162735u;

    private const int ReservedWeenieId = 1879254780;
    private const uint AutoAttackActionId = 1879062547u;
    /// <summary>
    /// Upper bound on how often PassReservedLootToLeader handles one item; setting an item's count
    /// straight to this value removes it from every later scan.
    /// </summary>
    private const int MaxLootAttempts = 3;

    /// <summary>
    /// UI element ids passed to GetUiElementLocationAsync and SendUiEvent; click coordinates in
    /// this class are relative to the element they are sent to.
    /// </summary>
    private const uint PortalWindowId = 268438489u;
    private const uint PortalEnterButtonId = 268439069u;
    private const uint ConfirmDialogId = 268441489u;
    private const uint GreaterTeleportDialogId = 268442527u;
    private const uint PanelButtonElementId = 268438265u;
    private const uint NpcDialogId = 268436433u;
    private const uint PartyInviteDialogId = 268438136u;
    private const uint QuestShareDialogId = 26u;
    private const uint ResurrectDialogId = 268438350u;
    private const uint ExplorerWindowId = 268438083u;

    /// <summary>
    /// The wielder id sits inside the array property WielderArrayPropertyId, which is why that
    /// array is the one refreshed before any loot check.
    /// </summary>
    private const uint WielderArrayPropertyId = 268449038u;
    private const uint WielderIdPropertyId = 268443373u;
    private const uint LootClassificationPropertyId = 268449049u;
    private const uint ItemCategoryPropertyId = 287u;
    private const uint ModifierItemCategory = 34603137u;
    private const uint ModifiersArrayPropertyId = 268449037u;
    private const uint AutoAttackPropertyId = 268442925u;

    internal static readonly Dictionary<uint, FollowerCommand> TeleportDestinations = new()
    {
        { D12TeleportWeenieId, FollowerCommand.D12Teleport },
        { EveningstarTeleportWeenieId, FollowerCommand.EveningstarTeleport },
    };

    /// <summary>
    /// FindDimensionDoorAsync returns the first visible entity whose weenie id is in this set.
    /// </summary>
    private static readonly HashSet<uint> DimensionDoorWeenieIds =
    [
        1879070568u,
        1879100841u,
        1879162539u
    ];

    /// <summary>
    /// Set whether or not the hotbar invoke succeeds, so a refused attempt also waits out
    /// MountCooldown before the next one.
    /// </summary>
    private static System.DateTime lastMountAttempt = System.DateTime.MinValue;
    private static System.TimeSpan MountCooldown = System.TimeSpan.FromMilliseconds(750);

    /// <summary>
    /// MountUp does nothing until this time; SuppressMount moves it two seconds past now.
    /// </summary>
    private static System.DateTime mountSuppressedUntil = System.DateTime.MinValue;

    /// <summary>
    /// Only the wielder array is refreshed through UpdateProperties before checking who an item is
    /// reserved for.
    /// </summary>
    private static readonly uint[] LootUpdateProperties =
    [
        WielderArrayPropertyId,
    ];

    private static readonly TimeSpan ReassignmentTimeout = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Throttle state for AutoUseDimensionDoor and CloseExplorer; lastUsedDoorId 0 means no door is
    /// remembered.
    /// </summary>
    private static System.DateTime lastDoorScan = System.DateTime.MinValue;
    private static ulong lastUsedDoorId = 0;
    private static System.DateTime lastExplorerClose = System.DateTime.MinValue;

    public static void SuppressMount()
    {
        // Calling again while already suppressed restarts the two seconds from now rather than
        // adding to them.
        mountSuppressedUntil = System.DateTime.UtcNow + System.TimeSpan.FromSeconds(2);
    }

    public static void ClosePortal()
    {
        // Fixed coordinates inside the portal window, not scaled by its size.
        var click = new MouseEvent { EventType = MouseEventType.LeftClick, X = 310, Y = 560 };
        AAF.Log.Info($"Attempting to Close Portal ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(PortalWindowId, click);
    }

    public static async Task AcceptConfirmDialog()
    {
        var dialogLocation = await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId);
        if (dialogLocation == null)
            return;
        // X is 46 left of the dialog's horizontal centre and Y is 36 above its bottom; e.g. a
        // 300x200 dialog gives (104, 164).
        var click = new MouseEvent { EventType = MouseEventType.LeftClick, X = (short)(((dialogLocation.Value.Right - dialogLocation.Value.Left) / 2) - 46), Y = (short)((dialogLocation.Value.Bottom - dialogLocation.Value.Top) - 36) };
        AAF.Log.Info($"Attempting to accept Dialog ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(ConfirmDialogId, click);
    }

    public static async Task DeclineConfirmDialog()
    {
        var dialogLocation = await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId);
        if (dialogLocation == null)
            return;

        // Same row as the accept click but 46 right of centre, so a 300-wide dialog gives X 196.
        var click = new MouseEvent() { EventType = MouseEventType.LeftClick, X = (short)(((dialogLocation.Value.Right - dialogLocation.Value.Left) / 2) + 46), Y = (short)((dialogLocation.Value.Bottom - dialogLocation.Value.Top) - 36) };

        AAF.Log.Info($"Attempting to decline Dialog ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(ConfirmDialogId, click);
    }

    /// <summary>
    /// Polls every 50 ms until timeoutSeconds has passed, with the first check after the first
    /// delay; with the default 2.0 s that is about 40 checks, and the first hit is accepted once
    /// through AcceptConfirmDialog.
    /// </summary>
    public static async Task ConfirmLargeDialog(double timeoutSeconds = 2.0)
    {
        var deadline = DateTime.UtcNow + TimeSpan.FromSeconds(timeoutSeconds);
        while (DateTime.UtcNow < deadline)
        {
            await Task.Delay(50);
            var dialogLocation = await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId);
            if (dialogLocation != null)
            {
                await AcceptConfirmDialog();
                return;
            }
        }

        AAF.Log.Warn("ConfirmLargeDialog: confirmation dialog did not appear in time");
    }

    public static async System.Threading.Tasks.Task EnterPortal()
    {
        // A fixed 1.5 s wait comes before the click; the enter button is addressed by its own
        // element id inside the portal window rather than by coordinates.
        AAF.Log.Info("Waiting 1500 before Entering Portal...");
        await System.Threading.Tasks.Task.Delay(1500);

        AAF.Log.Info("Attempting to enter portal...");
        AAF.Game().SendUiEvent(PortalWindowId, PortalEnterButtonId, MouseEvent.LeftClick);
    }

    public static async Task AcceptGreaterTeleport()
    {
        var xpDialogLocation = await AAF.Game().GetUiElementLocationAsync(GreaterTeleportDialogId);
        if (xpDialogLocation == null)
        {
            AAF.Log.Info("Could not find EffectDialog field");
            return;
        }

        var fieldWidth = xpDialogLocation.Value.Right - xpDialogLocation.Value.Left;
        var fieldHeight = xpDialogLocation.Value.Bottom - xpDialogLocation.Value.Top;

        // Offsets from the field's size; e.g. a 400x250 field gives (162, 218).
        var click = new MouseEvent() { EventType = MouseEventType.LeftClick, X = (short)((fieldWidth / 2) - 38), Y = (short)(fieldHeight - 32) };
        AAF.Log.Info($"Attempting to accept Greater Teleport ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(GreaterTeleportDialogId, click);
    }

    public static async Task SetAutoAttack(CommandMessage command)
    {
        // A nonzero Target() that differs from this character's id means the command is for someone
        // else; zero lets every character act. An unknown current id reads as 0.
        ulong currentCharacterId = AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
        if (command.Target() != 0 && command.Target() != currentCharacterId)
            return;

        var wantOn = command.Arg1() != 0;

        var me = await AAF.Game().GetCurrentCharacterAsync();
        // Refreshes the character so the auto-attack byte is current; when me is null the byte is
        // null and reads as 0, i.e. off.
        if (me is not null)
            await me.UpdateAsync();

        byte? autoAttack = me?.InstanceProperties?.GetBytePropertyValue(AutoAttackPropertyId);
        // InvokeAction toggles, so it is sent only when the state differs from the request; e.g.
        // byte 1 with wantOn true returns, byte 0 with wantOn true toggles on.
        if (autoAttack.GetValueOrDefault() > 0 == wantOn)
            return;

        var objectId = AAF.Game().GetSelectedObjectId().GetValueOrDefault();
        AAF.Log.Info("SetAutoAttack: toggling auto-attack " + (wantOn ? "ON" : "OFF"));
        // The selected object id, or 0 when nothing is selected, is passed as the target.
        AAF.Game().InvokeAction(AutoAttackActionId, objectId);
    }

    public static void UseHotbarSlot(CommandMessage command)
    {
        ulong currentCharacterId = AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
        if (command.Target() != 0 && command.Target() != currentCharacterId)
            return;

        // Arg1() gives the bar and Arg2() the slot, both cast to uint before matching against the hotbar
        // map.
        uint barIndex = (uint)command.Arg1();
        uint slotIndex = (uint)command.Arg2();

        IHotbarSlot? slot = AAF.Game().GetHotbarMap()
            ?.FirstOrDefault(s => s != null && s.Bar == barIndex && s.Slot == slotIndex);

        // A missing slot or an empty one (ShortcutType 0) returns silently; only a slot that
        // InvokeHotbar refuses is logged.
        if (slot == null || slot.ShortcutType == 0)
            return;

        ulong selectedId = AAF.Game().GetSelectedObjectId().GetValueOrDefault();
        AAF.Log.Info($"Attempting Hotbar {barIndex}.{slotIndex} at 0x{selectedId:X16}");
        if (!AAF.Game().InvokeHotbar(barIndex, slotIndex, selectedId))
            AAF.Log.Warn($"HotbarAction: hotbar {barIndex}.{slotIndex} has nothing that can be invoked");
    }

    public static void Jump(bool useInputAction = false)
    {
        if (useInputAction)
        {
            // The Jump input action is sent directly, bypassing the keymap. The SDK's action list
            // has no Jump member, so it is looked up by name.
            AAF.Game().SendInput((uint)Enum.Parse<AltInputActions>("Jump"));
            return;
        }

        var input = AAF.Game().Keymap.GetHotkey("Jump");
        // When Jump has no bound hotkey (null or Key below 1), a hotkey built from fixed keys is
        // sent instead.
        if (input is null || input.Key < 1)
            input = HotKeyEventArgs.FromKeys((int)Keys.Space, false, false, false, true, true);
        AAF.Game().SendKey(input);
    }

    public static async Task ClickPanelButtonAndConfirm()
    {
        // Fixed coordinates inside the panel element, not scaled by its size.
        var click = new MouseEvent { EventType = MouseEventType.LeftClick, X = 196, Y = 423 };
        AAF.Game().SendUiEvent(PanelButtonElementId, click);
        await Task.Delay(300);

        var dialogLocation = await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId);
        // Keeps accepting while a confirmation dialog exists, checking every 100 ms with no upper
        // bound, so chained confirmations are all accepted.
        while (dialogLocation.HasValue)
        {
            await AcceptConfirmDialog();
            await Task.Delay(100);
            dialogLocation = await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId);
        }
    }

    public static void MountUp()
    {
        // Three gates in order, Following.InProgress(), the suppression window and the 750 ms cooldown; any one of
        // them returns before the hotbar is read.
        if (Following.InProgress())
            return;

        if (DateTime.UtcNow < mountSuppressedUntil)
            return;

        if (DateTime.UtcNow - lastMountAttempt < MountCooldown)
            return;

        // Takes the first slot with shortcut type 50 in map order; when there is none nothing
        // happens and nothing is logged.
        var hotbarSlot = AAF.Game().GetHotbarMap()
            ?.FirstOrDefault(slot => slot is not null && slot.ShortcutType == 50);

        if (hotbarSlot is not null)
        {
            var selectedId = AAF.Game().GetSelectedObjectId().GetValueOrDefault();

            AAF.Log.Info($"AAF: Attempting to mount {DateTime.Now:HH:mm:ss.fff}.");
            lastMountAttempt = DateTime.UtcNow;
            if (AAF.Game().InvokeHotbar(hotbarSlot.Bar, hotbarSlot.Slot, selectedId))
            {
                // After a successful invoke the calling thread is held in SpinWait(4) before
                // returning.
                SpinWait(4);
                return;
            }

            AAF.Log.Warn($"MountUp: InvokeHotbar refused hotbar {hotbarSlot.Bar}.{hotbarSlot.Slot}.");
        }
    }

    public static async System.Threading.Tasks.Task PerformDialogUsage(CommandMessage command)
    {
        AAF.Log.Info($"PerformDialogUsage CommandArgs1: 0x{command.Arg1():X2}");
        if (command.Arg1() > 0)
        {
            // Only the low byte counts: 0x103 selects option 3, and 0x100 selects option 0 even
            // though Arg1() itself is above zero. Bytes 12 to 254 are logged and ignored, and an Arg1()
            // of 0 does nothing.
            var commandByte = (byte)(command.Arg1() & 0xFF);
            if (commandByte <= 11) // Selects dialog option
            {
                if (!AAF.Game().SelectDialogOption(commandByte))
                    AAF.Log.Warn($"NpcDialogUsage: SelectDialogOption refused option index {commandByte}.");
                return;
            }
            else if (commandByte == 0xFF) // Closes Dialog
            {
                // The end-speech hotkey is sent only while the NPC dialog is on screen.
                var dialogLocation = await AAF.Game().GetUiElementLocationAsync(NpcDialogId);
                if (dialogLocation.HasValue)
                {
                    var hotkey = AAF.Game().Keymap.GetHotkey("NpcEndSpeech");
                    AAF.Game().SendKey(hotkey);
                }
            }
            else
            {
                AAF.Log.Warn($"Selection {commandByte:X2} out of valid range.");
                return;
            }
        }
    }

    /// <summary>
    /// Returns null for a null entity or when the array or its wielder property is missing; callers
    /// compare the result with their own id, so null never matches.
    /// </summary>
    private static long? GetWielderId(IEntity? entity)
    {
        if (entity is null)
            return null;

        return entity.InstanceProperties?.GetArrayProperty(WielderArrayPropertyId)?.GetInt64PropertyValue(WielderIdPropertyId);
    }

    /// <summary>
    /// Any nonzero classification byte counts as free loot; a missing property reads as 0.
    /// </summary>
    private static bool IsFreeLoot(IEntity entity)
    {
        var classification = entity.WeeniePropertyCollection?.GetBytePropertyValue(LootClassificationPropertyId);
        return classification.GetValueOrDefault() != 0;
    }

    /// <summary>
    /// True for guild XP items, free loot, and ModifierItemCategory items whose modifiers array is
    /// missing or empty; every other category is reassignable.
    /// </summary>
    private static bool IsNonReassignable(IEntity entity)
    {
        if (entity.IsGuildXP() || IsFreeLoot(entity))
            return true;

        var category = entity.WeeniePropertyCollection?.GetEnumProperty(ItemCategoryPropertyId)?.UInt32Value;
        if (category.GetValueOrDefault() != ModifierItemCategory)
            return false;

        var hasModifiers = entity.InstanceProperties?.GetArrayProperty(ModifiersArrayPropertyId)?.Properties.Any();
        return !hasModifiers.GetValueOrDefault();
    }

    public static async Task PassReservedLootToLeader()
    {
        var settings = AAF.Settings;
        // Nothing is done without a leader id or an open container; the container id is captured
        // here and every later check compares against it.
        ulong leaderId = Following.TargetId();
        if (leaderId == 0)
            return;

        long myId = (long)AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
        ulong? containerId = Following.OpenContainer();
        if (!containerId.HasValue)
            return;

        var attempts = new Dictionary<ulong, int>();
        // Comparing with the captured id means that closing the container or opening a different
        // one both end the loop.
        bool ContainerStillOpen() => Following.OpenContainer() == containerId;

        bool retried = false;
        while (ContainerStillOpen())
        {
            // Each pass rereads every entity owned by the container and refreshes all their
            // wielder arrays in parallel before filtering.
            var contents = (await AAF.Game().GetEntitiesAsync())
                .Where(entity => entity.OwnerId == containerId)
                .ToList();
            await Task.WhenAll(contents.Select(entity => entity.UpdateProperties(LootUpdateProperties)));

            // Pending items are reserved for this character and have been tried fewer than
            // MaxLootAttempts times.
            var pending = contents
                .Where(entity => GetWielderId(entity) == myId)
                .Where(entity => !attempts.TryGetValue(entity.InstanceId, out var count) || count < MaxLootAttempts)
                .ToList();

            if (pending.Count == 0)
            {
                // The first empty scan waits 50 ms and scans again. retried is never cleared, so
                // any later empty scan ends the pass and logs what is still reserved, including
                // items that reached the attempt cap.
                if (retried)
                {
                    var reserved = contents.Where(entity => GetWielderId(entity) == myId).ToList();
                    AAF.Log.Info($"Loot pass done: {reserved.Count} item(s) still reserved for me."
                        + string.Concat(reserved.Select(entity => $" ['{entity.Name}' 0x{entity.InstanceId:X16}]")));
                    return;
                }

                retried = true;
                await Task.Delay(50);
                continue;
            }

            foreach (var item in pending)
            {
                if (!ContainerStillOpen())
                    break;

                // Counts every try, so an item still reserved after three tries drops out of
                // pending.
                attempts[item.InstanceId] = attempts.GetValueOrDefault(item.InstanceId) + 1;

                if (IsNonReassignable(item))
                {
                    // With settings PassLootToLeader true, a non-reassignable item is used directly, up to three
                    // times across passes; otherwise its count jumps to the cap so it is skipped
                    // for the rest of the pass.
                    if (settings?.PassLootToLeader == true)
                    {
                        AAF.Log.Info($"Loot pass: scooping non-reassignable '{item.Name}' 0x{item.InstanceId:X16}.");
                        AAF.Game().UseObject(item.InstanceId);
                        await Task.Delay(100);
                    }
                    else
                    {
                        attempts[item.InstanceId] = MaxLootAttempts;
                    }
                    continue;
                }

                // A refused request caps the item at once instead of retrying it on later passes.
                if (!AAF.Game().RequestLootReassignment(item.InstanceId, leaderId))
                {
                    AAF.Log.Info($"Loot pass: '{item.Name}' 0x{item.InstanceId:X16} can't go to the leader, skipping.");
                    attempts[item.InstanceId] = MaxLootAttempts;
                    continue;
                }

                AAF.Log.Info($"Loot pass: passing '{item.Name}' 0x{item.InstanceId:X16} to the leader.");
                // Items go one at a time: the next request waits until this one is no longer
                // reserved for me, the container changes, or a second passes.
                await WaitForReassignment(item, myId, ContainerStillOpen);
            }
        }

        AAF.Log.Info("Loot pass: chest closed, stopping.");
    }

    private static async Task WaitForReassignment(IEntity item, long myId, Func<bool> containerStillOpen)
    {
        var start = DateTime.UtcNow;
        bool stillMine = true;
        // Polls every 50 ms and refreshes only the wielder array. stillMine stays true when the
        // loop ends through the container closing or the timeout, so both cases log the give-up
        // message.
        while (stillMine && containerStillOpen() && DateTime.UtcNow - start < ReassignmentTimeout)
        {
            await Task.Delay(50);
            await item.UpdateProperties(LootUpdateProperties);
            stillMine = GetWielderId(item) == myId;
        }

        if (stillMine)
            AAF.Log.Info($"Loot pass: 0x{item.InstanceId:X16} still mine after {ReassignmentTimeout.TotalSeconds:F0}s, gave up waiting.");
    }

    public static async System.Threading.Tasks.Task PassRequestedItem(CommandMessage command)
    {
        // Arg1() is the item id and Arg2() the receiving character; both must be nonzero.
        ulong itemId = command.Arg1();
        ulong characterId = command.Arg2();

        if (itemId == 0 || characterId == 0)
            return;

        long currentCharacterId = (long)AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
        // Skipped when this character's id is unknown or is the receiver itself.
        if (currentCharacterId == 0 || currentCharacterId == (long)characterId)
            return;

        ulong? containerId = Following.OpenContainer();
        if (!containerId.HasValue)
            return;

        var item = await AAF.Game().GetEntityAsync(itemId);
        // The item must exist and sit in the currently open container.
        if (item is null || item.OwnerId != containerId)
            return;

        await item.UpdateProperties(LootUpdateProperties);

        // Only items reserved for this character and reassignable are passed; otherwise the method
        // returns without logging.
        if (GetWielderId(item) != currentCharacterId || IsNonReassignable(item))
            return;

        if (AAF.Game().RequestLootReassignment(itemId, characterId))
            AAF.Log.Info($"Passing requested item 0x{itemId:X16} to 0x{characterId:X16}.");
        else
            AAF.Log.Info($"Pass-One: 0x{characterId:X16} can't loot requested item 0x{itemId:X16}.");
    }

    public static async Task AcceptPartyInvite()
    {
        var dialogLocation = await AAF.Game().GetUiElementLocationAsync(PartyInviteDialogId);

        // Polls every 10 ms with no deadline, so the task does not finish while the invite dialog
        // stays absent.
        while (dialogLocation == null)
        {
            await System.Threading.Tasks.Task.Delay(10);

            dialogLocation = await AAF.Game().GetUiElementLocationAsync(PartyInviteDialogId);
        }

        // X is fixed at 112 and Y is 37 above the bottom; e.g. a dialog 150 high gives (112, 113).
        var click = new MouseEvent { EventType = MouseEventType.LeftClick, X = 112, Y = (short)((dialogLocation.Value.Bottom - dialogLocation.Value.Top) - 37) };
        AAF.Log.Info($"Attempting to accept party invitation ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(PartyInviteDialogId, click);
    }

    public static async Task AcceptQuestShare()
    {
        var dialogLocation = await AAF.Game().GetUiElementLocationAsync(QuestShareDialogId);
        if (dialogLocation == null)
            return;

        // Same Y rule as the party invite, with X fixed at 168.
        var click = new MouseEvent() { EventType = MouseEventType.LeftClick, X = 168, Y = (short)((dialogLocation.Value.Bottom - dialogLocation.Value.Top) - 37) };

        AAF.Log.Info($"Attempting to accept quest share ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(QuestShareDialogId, click);
    }

    public static async System.Threading.Tasks.Task Recall()
    {
        // Recall is refused while the confirmation dialog is open, so close it first.
        var confirmDialog = await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId);
        if (confirmDialog != null)
        {
            AAF.Log.Info("Recall: a confirmation dialog is open; declining it first");
            await DeclineConfirmDialog();
            // Waits up to one second in 50 ms steps for the dialog to go away, then recalls
            // whether or not it has closed.
            var deadline = System.DateTime.UtcNow + System.TimeSpan.FromSeconds(1);
            while (await AAF.Game().GetUiElementLocationAsync(ConfirmDialogId) != null)
            {
                if (System.DateTime.UtcNow >= deadline)
                {
                    AAF.Log.Warn("Recall: the confirmation dialog did not close; recalling anyway");
                    break;
                }
                await System.Threading.Tasks.Task.Delay(50);
            }
        }

        // The result of Quest.Recall is only logged; nothing is retried.
        if (AAF.Game().Quest.Recall())
            AAF.Log.Info("Recall queued");
        else
            AAF.Log.Info("Recall not queued: not logged in, or not in a quest");
    }

    public static async System.Threading.Tasks.Task AcceptResurrection()
    {
        var dialogLocation = await AAF.Game().GetUiElementLocationAsync(ResurrectDialogId);
        if (dialogLocation == null)
        {
            AAF.Log.Info("Could not find resurrect field");
            return;
        }

        var dialogHeight = dialogLocation.Value.Bottom - dialogLocation.Value.Top;
        // X is fixed at 204 and Y is 40 above the bottom; e.g. a dialog 120 high gives (204, 80).
        var click = new MouseEvent() { EventType = MouseEventType.LeftClick, X = 204, Y = (short)(dialogHeight - 40) };
        AAF.Log.Info($"Attempting to accept resurrection ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(ResurrectDialogId, click);
    }

    public static void SelectObject(CommandMessage command)
    {
        // Arg1() is passed through unchanged as the object id.
        AAF.Game().SelectObject(command.Arg1());
    }

    public static async System.Threading.Tasks.Task UseSelectedObject(CommandMessage command)
    {
        var selected = await AAF.Game().GetSelectedObjectAsync();
        if (selected is null)
            return;

        if (IsUseBlocked(selected))
            return;

        AAF.Log.Info($"Attempting to use 0x{selected.InstanceId:X16}");
        AAF.Game().UseSelectedObject();
    }

    public static async System.Threading.Tasks.Task UseLeaderObject(CommandMessage command)
    {
        ulong itemId = command.Arg1();
        if (itemId == 0)
            return;

        var item = await AAF.Game().GetEntityAsync(itemId);

        // An item that cannot be fetched is still used; only a fetched item that IsUseBlocked
        // rejects is skipped.
        if (item is not null && IsUseBlocked(item))
            return;

        AAF.Log.Info($"Attempting to use the leader's 0x{itemId:X16}");
        AAF.Game().UseObject(itemId);
    }

    private static bool IsUseBlocked(IEntity entity)
    {
        var categoryProperty = entity.WeeniePropertyCollection?.GetProperty<IEnumProperty>(ItemCategoryPropertyId);
        // Without a category property the object is never blocked.
        if (categoryProperty is null)
            return false;

        // Splits the 32-bit category into halves; e.g. 0x00160081 gives low 129 and high 22, which
        // blocks use unless settings DoTraps is true. With null settings the block applies.
        uint? lowWord = categoryProperty.UInt32Value & 0xFFFFu;
        uint? highWord = (categoryProperty.UInt32Value & 0xFFFF0000u) >> 16;

        if (AAF.Settings?.DoTraps != true && lowWord == 129 && highWord == 22)
            return true;

        return false;
    }

    private static async Task<ISimpleEntity?> FindDimensionDoorAsync()
    {
        // Returns the first visible match in enumeration order, so when several doors are present
        // which one is used depends on that order.
        if (DimensionDoorWeenieIds.Count == 0)
            return null;

        foreach (var entity in await AAF.Game().GetSimpleEntitiesAsync())
        {
            if (entity != null &&
                entity.EntityState == EntityState.Visible &&
                entity.WeenieId is uint weenieId &&
                DimensionDoorWeenieIds.Contains(weenieId))
                return entity;
        }

        return null;
    }

    private static void UseDimensionDoor(ISimpleEntity door)
    {
        AAF.Log.Info($"Using Dimension Door 0x{door.InstanceId:X16}.");
        AAF.Game().UseObject(door.InstanceId);
    }

    public static async System.Threading.Tasks.Task UseDimensionDoor()
    {
        var door = await FindDimensionDoorAsync();
        if (door is null)
        {
            AAF.Log.Info("UseDimensionDoor: no Dimension Door object found.");
            return;
        }

        // Manual use ignores the throttle and lastUsedDoorId, so it can use the same door
        // repeatedly.
        UseDimensionDoor(door);
    }

    public static async System.Threading.Tasks.Task AutoUseDimensionDoor()
    {
        // At most one scan per 500 ms; lastDoorScan is set before scanning, so an empty result
        // also waits out the interval.
        if (DateTime.UtcNow - lastDoorScan < TimeSpan.FromMilliseconds(500))
            return;
        lastDoorScan = DateTime.UtcNow;

        var door = await FindDimensionDoorAsync();
        if (door is null)
        {
            // Forgetting the door while none is visible lets the same door id be used again once
            // it reappears.
            lastUsedDoorId = 0;
            return;
        }

        // A door already used is skipped, so each appearance of a door is used once.
        if (door.InstanceId == lastUsedDoorId)
            return;

        lastUsedDoorId = door.InstanceId;
        UseDimensionDoor(door);
    }

    public static async System.Threading.Tasks.Task CloseExplorer()
    {
        // One-second throttle; the timestamp is set only after a click is sent, so an absent
        // journal does not start it.
        if (DateTime.UtcNow - lastExplorerClose < TimeSpan.FromSeconds(1))
            return;

        var explorerLocation = await AAF.Game().GetUiElementLocationAsync(ExplorerWindowId);
        if (explorerLocation == null)
            return;

        // X is fixed at 190 and Y is 62 above the journal's bottom edge.
        var click = new MouseEvent() { EventType = MouseEventType.LeftClick, X = 190, Y = (short)((explorerLocation.Value.Bottom - explorerLocation.Value.Top) - 62) };

        AAF.Log.Info($"Closing explorer journal ({click.X}, {click.Y})");
        AAF.Game().SendUiEvent(ExplorerWindowId, click);
        lastExplorerClose = System.DateTime.UtcNow;
    }

    public static void SpinWait(ulong duration)
    {
        // Blocks the calling thread, sleeping 1 ms at a time, until AAF.FrameIndex reaches its value at
        // entry plus duration, measured in whatever units AAF.FrameIndex counts.
        var deadline = AAF.FrameIndex + duration;
        while (AAF.FrameIndex < deadline)
            System.Threading.Thread.Sleep(1);
    }

    public static Task UseD12Teleport() => UseTeleportItem(D12TeleportWeenieId, "D12");

    public static Task UseEveningstarTeleport() => UseTeleportItem(EveningstarTeleportWeenieId, "Eveningstar teleport");

    /// <summary>
    /// Uses the item in the first hotbar slot whose item has this weenie id, by instance id;
    /// without a match it logs an error and does nothing.
    /// </summary>
    private static async Task UseTeleportItem(uint itemWeenieId, string itemName)
    {
        var slot = await FindHotbarSlotByWeenieIdAsync(itemWeenieId);

        if (slot != null)
        {
            AAF.Log.Info($"Trying to use {itemName} (item 0x{slot.ItemIid:X16})");
            AAF.Game().UseObject(slot.ItemIid);
        }
        else
            AAF.Log.Error("Could not find a " + itemName + " clicky on an appropriate hotbar");
    }

    internal static async Task<IHotbarSlot?> FindHotbarSlotByWeenieIdAsync(uint itemWeenieId)
    {
        // Fetches the entity for each occupied slot one after another, so the cost grows with the
        // number of filled slots; the first match in map order wins.
        var maps = AAF.Game().GetHotbarMap();
        if (maps == null) return null;

        foreach (var slot in maps)
        {
            if (slot != null && slot.ItemIid != 0)
            {
                var entity = await AAF.Game().GetEntityAsync(slot.ItemIid);
                if (entity != null && entity.WeenieId == itemWeenieId)
                    return slot;
            }
        }
        return null;
    }

    public static void UseXpackHotbarItem(CommandMessage command)
    {
        uint refDid = (uint)command.Arg1();

        // Matches only slots of shortcut type 20 that hold an item and whose ReferenceDid equals
        // Arg1() cast to uint.
        var slot = AAF.Game().GetHotbarMap()?.FirstOrDefault(s =>
            s != null &&
            s.ShortcutType == 20 && // Xpack
            s.ReferenceDid == refDid &&
            s.ItemIid != 0
        );

        // Sends the input action the slot reports instead of using the item; no matching slot, or
        // one without an action, falls through to the error log.
        uint? inputAction = slot?.GetInputAction();
        if (inputAction.HasValue)
        {
            AAF.Log.Info($"Using xpack teleport refDid 0x{refDid:X8} (sending input {inputAction:X8})");
            AAF.Game().SendInput(inputAction.Value);
            return;
        }

        AAF.Log.Error($"Could not find a matching xpack teleport (refDid 0x{refDid:X8}) on a hotbar");
    }
}
