namespace 좷;

/// <summary>
/// Defines a message whose 죗 reads one ulong spell id and stores it for GetSpellId; before that the
/// id is 0.
/// </summary>
[줅.줒(3146, 12, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class SpellChargesMaxLayerMessage : 줐.줁
{
    public ulong GetSpellId()
    {
        return spellId;
    }

    private void SetSpellId(ulong spellId)
    {
        this.spellId = spellId;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong spellId;
        reader.awg(out spellId);

        SetSpellId(spellId);
    }

    private ulong spellId;
}
