/*
 * Builds 죛.줗 request values for item and bag actions only after checking their inputs; otherwise
 * it returns false with a default request. Each TryCreate method resets its out value first and
 * rejects zero ids. Some also check the slot with IsValidSlot, the context with MatchesContext, or
 * the sell rules with ItemMoveability before filling in the action and fields. Small helpers
 * resolve a count against a maximum and look up container entries by key.
 */
using System.Collections.Generic;
using FenraVex.Ddo;
using CalroZo.Sdk.Ddo;

namespace QuavadorDungeoneeringHelper;

internal static class IpcValidation {
    /// <summary>
    /// Both ids must be nonzero and the slot must be a backpack index or an equipment slot. option
    /// is copied into 죛 without any check.
    /// </summary>
    internal static bool TryCreateMoveItem(ulong itemId, ulong targetId, uint slot, uint option, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (itemId == 0 || targetId == 0) {
            return false;
        }
        if (!IsValidSlot(slot)) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.MoveItem,
            dgs = itemId,
            dgu = targetId,
            죭 = slot,
            죛 = option
        };
        return true;
    }

    /// <summary>
    /// Refuses the request when the caller reports that the item already sits in the target
    /// container.
    /// </summary>
    internal static bool TryCreateContainItem(ulong itemId, ulong containerId, bool sameContainer, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (itemId == 0 || containerId == 0) {
            return false;
        }
        if (sameContainer) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.ContainItem,
            dgs = itemId,
            dgu = containerId
        };
        return true;
    }

    /// <summary>
    /// Here the container id goes in 죁 and the owner id in 죛, whereas TryCreateMoveItem puts the
    /// target in dgu and the option in 죛.
    /// </summary>
    internal static bool TryCreateUnContainItem(ulong itemId, uint containerId, uint ownerId, uint slot, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (itemId == 0 || containerId == 0 || ownerId == 0) {
            return false;
        }
        if (!IsValidSlot(slot)) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.UnContainItem,
            dgs = itemId,
            죁 = containerId,
            죛 = ownerId,
            죭 = slot
        };
        return true;
    }

    internal static bool TryCreateGatherBag(ulong bagId, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (bagId == 0) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.GatherBag,
            dgs = bagId
        };
        return true;
    }

    /// <summary>
    /// The enabled flag is stored in 죭 as 1 or 0, the same encoding used for the secured and marked
    /// flags below.
    /// </summary>
    internal static bool TryCreateSetBagAutoGather(ulong bagId, bool enabled, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (bagId == 0) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.SetBagAutoGather,
            dgs = bagId,
            죭 = (uint)(enabled ? 1u : 0u)
        };
        return true;
    }

    /// <summary>
    /// The context id must be nonzero and equal the expected one, so a request from an unset or
    /// mismatched context is refused.
    /// </summary>
    internal static bool TryCreateSetItemSecured(ulong contextId, ulong itemId, ulong expectedContextId, bool secured, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (itemId == 0 || !MatchesContext(contextId, expectedContextId)) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.SetItemSecured,
            dgs = itemId,
            죭 = (uint)(secured ? 1u : 0u)
        };
        return true;
    }

    internal static bool TryCreateSetItemMarkedToSell(ulong contextId, ulong itemId, ulong expectedContextId, bool marked, ItemMoveability moveability, out global::죛.줗 request) {
        request = default(global::죛.줗);
        if (itemId == 0 || !MatchesContext(contextId, expectedContextId)) {
            return false;
        }
        // Only marking is gated by moveability. Unmarking passes once the id and context checks
        // pass.
        if (marked && !moveability.CanMarkToSell) {
            return false;
        }
        request = new global::죛.줗 {
            줅 = IpcAction.SetItemMarkedToSell,
            dgs = itemId,
            죭 = (uint)(marked ? 1u : 0u)
        };
        return true;
    }

    /// <summary>
    /// A request of zero means "use the maximum". With a maximum of 10, a request of 0 resolves to
    /// 10 and passes, and a request of 12 fails. A maximum of 0 always fails.
    /// </summary>
    internal static bool TryResolve(uint requested, uint maximum, out uint resolved) {
        resolved = requested == 0 ? maximum : requested;
        return maximum != 0 && resolved <= maximum;
    }

    /// <summary>
    /// Returns 죗() of the first entry whose 줅() equals key, or 0 for a null list or no match. A
    /// stored 0 therefore looks the same as a missing key.
    /// </summary>
    internal static uint FindValue(IReadOnlyList<ContainerEntry> entries, uint key) {
        if (entries == null) {
            return 0;
        }
        foreach (ContainerEntry value in entries) {
            if (value.줅() == key) {
                return value.죗();
            }
        }
        return 0;
    }

    internal static bool MatchesContext(ulong contextId, ulong expectedContextId) {
        return contextId != 0 && expectedContextId == contextId;
    }

    internal static bool IsWithin(uint value, uint maximum) {
        return value <= maximum;
    }

    internal static bool IsValidSlot(uint slot) {
        uint backpackIndex;
        // The equipment check writes into the same out variable, which is then discarded; only the
        // two boolean results matter.
        return ContainerSlotValue.TryGetBackpackIndex(slot, out backpackIndex) || ContainerSlotValue.TryGetEquipment(slot, out backpackIndex);
    }
}
