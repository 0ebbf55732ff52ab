namespace 좷;

/// <summary>
/// Defines a message whose 죗 override reads a ulong spell id and then a uint layer, and stores
/// both.
/// </summary>
[줅.줒(3146, 10, 11133135776682665627, false, global::줅.죷.죮)]
internal sealed class SpellChargesLayerMessage : 줐.줁
{
    public ulong GetSpellId()
    {
        return spellId;
    }

    private void SetSpellId(ulong spellId)
    {
        this.spellId = spellId;
    }

    public uint GetLayer()
    {
        return layer;
    }

    private void SetLayer(uint layer)
    {
        this.layer = layer;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong spellId;
        reader.awg(out spellId);

        SetSpellId(spellId);

        uint layer;
        // layer is read after the id and kept as a raw uint with no bounds check.
        reader.awg(out layer);

        SetLayer(layer);
    }

    private ulong spellId;
    private uint layer;
}
