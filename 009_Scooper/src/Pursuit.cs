/*
 * Runs one target's interaction as a coroutine: Run yields YieldAction waits between steps, so the
 * hold, the release and the dialog clearing happen only while a caller keeps advancing the
 * enumerator. Every step goes through the PursuitSite, and the enumerator ends early when
 * selection fails or drifts, or when a dialog is already open.
 */
using System.Collections.Generic;

namespace Scooper;

/// <summary>
/// One target's pursuit: selecting it, interacting with it by a key hold or a command,
/// and clearing any dialogs that follow.
/// </summary>
internal sealed class Pursuit
{
    internal const double InteractAfterMs = 400;
    internal const double CommandGateMs = 1_000;
    internal const double CommandHoldMs = 480;

    private readonly PursuitSite site;
    private readonly ulong selectionID;
    private readonly bool usesInteractKey;
    private readonly bool clearsDialogs;
    private readonly double holdMs;

    internal Pursuit(PursuitSite site, ulong selectionID, bool usesInteractKey, bool clearsDialogs, double holdMs)
    {
        this.site = site;
        this.selectionID = selectionID;
        this.usesInteractKey = usesInteractKey;
        this.clearsDialogs = clearsDialogs;
        this.holdMs = holdMs;
    }

    internal bool KeyHolding { get; private set; }

    internal IEnumerator<YieldAction> Run()
    {
        if (!site.Select(selectionID) || site.DialogOpen())
        {
            yield break;
        }

        if (usesInteractKey)
        {
            // The native re-select happens only when the semantic selection differs, followed by a
            // wait gated on IsSelected with InteractAfterMs.
            if (site.SemanticCurrent() != selectionID)
            {
                site.NativeSelect(selectionID);
                yield return YieldAction.Wait("selection lands", IsSelected, 1, InteractAfterMs);
            }

            if (site.SemanticCurrent() != selectionID)
            {
                yield break;
            }

            yield return YieldAction.Wait("selection settles", 1);

            if (site.SemanticCurrent() != selectionID || site.DialogOpen())
            {
                yield break;
            }

            // KeyHolding stays true after the release, and the command branch sets it too, so it
            // records that an interaction was issued.
            site.Hold(0x1000_0143u);
            KeyHolding = true;

            // The finally also runs when the enumerator is disposed mid-hold, so the same code is
            // released on every exit from the hold.
            try
            {
                yield return YieldAction.Wait("interact key held", holdMs, 1);
            }
            finally
            {
                site.Release(0x1000_0143u);
            }
        }
        else
        {
            site.Command(selectionID);
            KeyHolding = true;
        }

        yield return YieldAction.Wait("command drains", 1);

        if (!clearsDialogs)
        {
            yield break;
        }

        // Dismisses and waits repeatedly until DialogOpen reports false, so a chain of dialogs is
        // cleared one at a time and no count bounds the loop.
        while (site.DialogOpen())
        {
            site.DismissDialog();
            yield return YieldAction.Wait("dialog clears", DialogClosed, 1, CommandGateMs);
        }
    }

    private bool IsSelected() => site.SemanticCurrent() == selectionID;

    private bool DialogClosed() => !site.DialogOpen();
}
