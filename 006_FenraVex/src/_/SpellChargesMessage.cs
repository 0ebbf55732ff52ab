/*
 * Defines a message whose 죗 override reads a ulong spell id, then a uint charge type, then a uint
 * charge count. The three values are stored in that order behind getters.
 */
namespace 좷;

[줅.줒(3146, 15, 16561324965003778836, false, global::줅.죷.죮)]
internal sealed class SpellChargesMessage : 줐.줁
{
    public ulong GetSpellId()
    {
        return spellId;
    }

    private void SetSpellId(ulong spellId)
    {
        this.spellId = spellId;
    }

    public uint GetChargeType()
    {
        return chargeType;
    }

    private void SetChargeType(uint chargeType)
    {
        this.chargeType = chargeType;
    }

    public uint GetCharges()
    {
        return charges;
    }

    private void SetCharges(uint charges)
    {
        this.charges = charges;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong spellId;
        reader.awg(out spellId);

        SetSpellId(spellId);

        uint type;
        // The local type feeds SetChargeType, and its value is not checked against any known set.
        reader.awg(out type);

        SetChargeType(type);

        uint charges;
        // charges is read last and stored as is, so the order of these three reads must match.
        reader.awg(out charges);

        SetCharges(charges);
    }

    private ulong spellId;
    private uint chargeType;
    private uint charges;
}
