/*
 * Maps uint codes to monster manual entry names, and each member's Description repeats its name
 * exactly, so reading the Description gives the same text as ToString. The 108 members span 0 to
 * 0x70 but are not contiguous: 0xD, 0xE, 0x11, 0x13 and 0x15 have no member. The values are fixed
 * codes, so inserting or reordering members must keep every explicit value as it is.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203263)]
public enum MonsterManualEntry : uint {
    /// <summary>
    /// Undef is 0, which is also default(MonsterManualEntry), so an unset field of this type reads
    /// as Undef.
    /// </summary>
    [Description("Undef")]
    Undef = 0x0,
    [Description("Skeleton")]
    Skeleton = 0x1,
    [Description("Sahuagin")]
    Sahuagin = 0x2,
    [Description("Minotaur")]
    Minotaur = 0x3,
    [Description("Spider")]
    Spider = 0x4,
    [Description("Human")]
    Human = 0x5,
    [Description("Wolf")]
    Wolf = 0x6,
    [Description("Rat")]
    Rat = 0x7,
    [Description("Troll")]
    Troll = 0x8,
    [Description("Warforged")]
    Warforged = 0x9,
    [Description("Elf")]
    Elf = 0xA,
    [Description("Kobold")]
    Kobold = 0xB,
    [Description("Zombie")]
    Zombie = 0xC,
    /// <summary>
    /// FireElemental jumps from Zombie's 0xC to 0xF, leaving 0xD and 0xE unassigned. With 108
    /// members and a top value of 112, the member count minus one does not give the largest value.
    /// </summary>
    [Description("FireElemental")]
    FireElemental = 0xF,
    [Description("Bat")]
    Bat = 0x10,
    /// <summary>
    /// Gargoyle at 0x12 skips 0x11, the second gap. Bugbear at 0x14 and Dog at 0x16 then skip 0x13
    /// and 0x15 in turn.
    /// </summary>
    [Description("Gargoyle")]
    Gargoyle = 0x12,
    [Description("Bugbear")]
    Bugbear = 0x14,
    /// <summary>
    /// From Dog at 0x16 the values run without gaps up to MagefireCannon at 0x70, so each entry in
    /// this stretch is one above the entry before it.
    /// </summary>
    [Description("Dog")]
    Dog = 0x16,
    [Description("EarthElemental")]
    EarthElemental = 0x17,
    [Description("Dwarf")]
    Dwarf = 0x18,
    [Description("AirElemental")]
    AirElemental = 0x19,
    [Description("Lion")]
    Lion = 0x1A,
    [Description("WaterElemental")]
    WaterElemental = 0x1B,
    [Description("Ooze")]
    Ooze = 0x1C,
    [Description("HellHound")]
    HellHound = 0x1D,
    [Description("Scorpion")]
    Scorpion = 0x1E,
    [Description("Wight")]
    Wight = 0x1F,
    [Description("Hobgoblin")]
    Hobgoblin = 0x20,
    [Description("RustMonster")]
    RustMonster = 0x21,
    [Description("Halfling")]
    Halfling = 0x22,
    [Description("Ogre")]
    Ogre = 0x23,
    [Description("Troglodyte")]
    Troglodyte = 0x24,
    [Description("Ghoul")]
    Ghoul = 0x25,
    [Description("Mephit")]
    Mephit = 0x26,
    [Description("Wraith")]
    Wraith = 0x27,
    [Description("FrostGiant")]
    FrostGiant = 0x28,
    [Description("Orc")]
    Orc = 0x29,
    [Description("Mummy")]
    Mummy = 0x2A,
    [Description("FleshGolem")]
    FleshGolem = 0x2B,
    [Description("Wildman")]
    Wildman = 0x2C,
    [Description("FiendishLion")]
    FiendishLion = 0x2D,
    [Description("Abishai")]
    Abishai = 0x2E,
    [Description("Mimic")]
    Mimic = 0x2F,
    [Description("Shadow")]
    Shadow = 0x30,
    [Description("IronDefender")]
    IronDefender = 0x31,
    [Description("Efreet")]
    Efreet = 0x32,
    [Description("MindFlayer")]
    MindFlayer = 0x33,
    [Description("HillGiant")]
    HillGiant = 0x34,
    [Description("Beholder")]
    Beholder = 0x35,
    [Description("FleshRender")]
    FleshRender = 0x36,
    [Description("Ghast")]
    Ghast = 0x37,
    [Description("Scorrow")]
    Scorrow = 0x38,
    [Description("Gnoll")]
    Gnoll = 0x39,
    [Description("BeardedDevil")]
    BeardedDevil = 0x3A,
    [Description("Giant")]
    Giant = 0x3B,
    [Description("HellCat")]
    HellCat = 0x3C,
    [Description("Dretch")]
    Dretch = 0x3D,
    [Description("ClayGolem")]
    ClayGolem = 0x3E,
    [Description("StoneGolem")]
    StoneGolem = 0x3F,
    [Description("MonstrousPlant")]
    MonstrousPlant = 0x40,
    [Description("IronGolem")]
    IronGolem = 0x41,
    [Description("WarforgedTitan")]
    WarforgedTitan = 0x42,
    [Description("IceFlenser")]
    IceFlenser = 0x43,
    [Description("Drider")]
    Drider = 0x44,
    [Description("Bear")]
    Bear = 0x45,
    [Description("Werewolf")]
    Werewolf = 0x46,
    [Description("Orthon")]
    Orthon = 0x47,
    [Description("Succubus")]
    Succubus = 0x48,
    [Description("Rakshasa")]
    Rakshasa = 0x49,
    [Description("YuanTi")]
    YuanTi = 0x4A,
    [Description("Mudman")]
    Mudman = 0x4B,
    [Description("Hezrou")]
    Hezrou = 0x4C,
    [Description("Draegloth")]
    Draegloth = 0x4D,
    [Description("Lich")]
    Lich = 0x4E,
    [Description("Glabrezu")]
    Glabrezu = 0x4F,
    [Description("PurpleWorm")]
    PurpleWorm = 0x50,
    [Description("Dragon")]
    Dragon = 0x51,
    [Description("HornedDevil")]
    HornedDevil = 0x52,
    [Description("Quori")]
    Quori = 0x53,
    [Description("Tiefling")]
    Tiefling = 0x54,
    [Description("Drow")]
    Drow = 0x55,
    [Description("Yugoloth")]
    Yugoloth = 0x56,
    [Description("Owlbear")]
    Owlbear = 0x57,
    [Description("Hyena")]
    Hyena = 0x58,
    [Description("FireReaver")]
    FireReaver = 0x59,
    [Description("Harpy")]
    Harpy = 0x5A,
    [Description("FireGiant")]
    FireGiant = 0x5B,
    [Description("Eladrin")]
    Eladrin = 0x5C,
    [Description("Crab")]
    Crab = 0x5D,
    [Description("Quell")]
    Quell = 0x5E,
    [Description("OrbConstruct")]
    OrbConstruct = 0x5F,
    [Description("Raven")]
    Raven = 0x60,
    [Description("Marilith")]
    Marilith = 0x61,
    [Description("AnimatedObject")]
    AnimatedObject = 0x62,
    [Description("Gnome")]
    Gnome = 0x63,
    [Description("ForgeWraith")]
    ForgeWraith = 0x64,
    [Description("Satyr")]
    Satyr = 0x65,
    [Description("Crayfish")]
    Crayfish = 0x66,
    [Description("Goblin")]
    Goblin = 0x67,
    [Description("Salamander")]
    Salamander = 0x68,
    [Description("Sealion")]
    Sealion = 0x69,
    [Description("Griffon")]
    Griffon = 0x6A,
    [Description("Slaad")]
    Slaad = 0x6B,
    [Description("Fomorian")]
    Fomorian = 0x6C,
    [Description("Wheep")]
    Wheep = 0x6D,
    [Description("Scarecrow")]
    Scarecrow = 0x6E,
    [Description("LivingSpell")]
    LivingSpell = 0x6F,
    /// <summary>
    /// MagefireCannon holds the highest value, 0x70 (112). A member added after it without an
    /// explicit value would take 0x71, since C# counts up from the previous member.
    /// </summary>
    [Description("MagefireCannon")]
    MagefireCannon = 0x70,
}
