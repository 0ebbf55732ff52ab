/*
 * Defines a message whose 죗 override reads two uints, a natural-skills count and then a
 * prepared-spells count. It stores them in private fields exposed through getters, which return 0
 * before 죗 runs.
 */
namespace 좷;

[줅.줒(3338, 11, 11127400724031052401, false, global::줅.죷.죮)]
internal sealed class SpellbookCountsMessage : 줐.줁
{
    public uint GetNaturalSkillsCount()
    {
        return naturalSkillsCount;
    }

    private void SetNaturalSkillsCount(uint naturalSkillsCount)
    {
        this.naturalSkillsCount = naturalSkillsCount;
    }

    public uint GetPreparedSpellsCount()
    {
        return preparedSpellsCount;
    }

    private void SetPreparedSpellsCount(uint preparedSpellsCount)
    {
        this.preparedSpellsCount = preparedSpellsCount;
    }

    public override void 죗(죗.줅 reader)
    {
        uint naturalSkillsCount;
        reader.awg(out naturalSkillsCount);

        SetNaturalSkillsCount(naturalSkillsCount);

        uint preparedSpellsCount;
        // The second awg call supplies the prepared count. The counts are not compared with any
        // Spellbook contents, so a mismatch goes undetected here.
        reader.awg(out preparedSpellsCount);

        SetPreparedSpellsCount(preparedSpellsCount);
    }

    private uint naturalSkillsCount;
    private uint preparedSpellsCount;
}
