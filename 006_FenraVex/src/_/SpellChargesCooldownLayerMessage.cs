/*
 * Defines a message whose 죗 override reads a ulong spell id followed by two uints, layer and
 * cooldownLeft. Each value is kept in a private field behind a getter, in that read order.
 */
namespace 좷;

[줅.줒(3146, 7, 16561324965003778836, false, global::줅.죷.죮)]
internal sealed class SpellChargesCooldownLayerMessage : 줐.줁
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

    public uint GetCooldownLeft()
    {
        return cooldownLeft;
    }

    private void SetCooldownLeft(uint cooldownLeft)
    {
        this.cooldownLeft = cooldownLeft;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong spellId;
        // The spell id is a ulong here, unlike the uint ids in SpellAddedMessage, so awg is called
        // with a ulong out parameter.
        reader.awg(out spellId);

        SetSpellId(spellId);

        uint layer;
        reader.awg(out layer);

        SetLayer(layer);

        uint cooldownLeft;
        // cooldownLeft is read last and stored unconverted, so a value of 0 is passed through
        // unchanged.
        reader.awg(out cooldownLeft);

        SetCooldownLeft(cooldownLeft);
    }

    private ulong spellId;
    private uint layer;
    private uint cooldownLeft;
}
