/*
 * Maps named values to uint codes for materials, meshes, math-script operators, detail levels,
 * message privileges, metamagic, meters, monitors and monster categories. Each enum carries an
 * EnumSource number, and each member carries a Description string. In every enum but one, that
 * string matches the identifier, so a Description lookup gives the same text as ToString().
 * Nothing here holds state or runs logic. Most values skip numbers, so code turning raw uints into
 * these types should check them with Enum.IsDefined rather than assume a contiguous range.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// There is no member with value 0, so default(MaterialTypeID) and an uninitialised field of
    /// this type are not named members. Values run upward from 268435484 with gaps, for example
    /// between shirt1 at 268435503 and beard at 268435513.
    /// </summary>
    [EnumSource(587202605u)]
    public enum MaterialTypeID : uint
    {
        [Description("skin")]
        skin = 268435484u,

        [Description("skin1")]
        skin1 = 268435485u,

        [Description("faceskin")]
        faceskin = 268435488u,

        [Description("hair1")]
        hair1 = 268435489u,

        [Description("hair2")]
        hair2 = 268435490u,

        [Description("hair3")]
        hair3 = 268435491u,

        [Description("shirt1")]
        shirt1 = 268435503u,

        [Description("beard")]
        beard = 268435513u,

        [Description("streak")]
        streak = 268435515u,

        /// <summary>
        /// hair sits numerically above hair1, hair2 and hair3 (268435530 against 268435489 to
        /// 268435491), so sorting by value does not group the hair entries together.
        /// </summary>
        [Description("hair")]
        hair = 268435530u,

        [Description("Dng_Fd_Mroom")]
        Dng_Fd_Mroom = 268435534u,

        [Description("Dng_Fd_Wall")]
        Dng_Fd_Wall = 268435535u,

        [Description("Dng_Fd_Ceiling")]
        Dng_Fd_Ceiling = 268435536u,

        [Description("Dng_Fd_Mroom_floor_decor")]
        Dng_Fd_Mroom_floor_decor = 268435537u,

        [Description("Dng_Fd_Floor")]
        Dng_Fd_Floor = 268435538u,

        [Description("Dng_Fd_StoneBasic")]
        Dng_Fd_StoneBasic = 268435539u,

        [Description("weapon_effect")]
        weapon_effect = 268435548u,

        [Description("Dng_Fd_Ceiling_Floor")]
        Dng_Fd_Ceiling_Floor = 268435549u,

        [Description("water_color")]
        water_color = 268435550u,

        [Description("water_waves")]
        water_waves = 268435551u,

        [Description("Dng_Swr_FakeWall")]
        Dng_Swr_FakeWall = 268435552u,

        [Description("Dng_Swr_MCeiling")]
        Dng_Swr_MCeiling = 268435553u,

        [Description("Dng_Swr_Pipes")]
        Dng_Swr_Pipes = 268435554u,

        [Description("Dng_Swr_LgStone_Floor")]
        Dng_Swr_LgStone_Floor = 268435555u,

        [Description("Dng_Swr_Arch")]
        Dng_Swr_Arch = 268435556u,

        [Description("Dng_Swr_Wall")]
        Dng_Swr_Wall = 268435557u,

        [Description("Dng_Int_Base")]
        Dng_Int_Base = 268435558u,

        [Description("Dng_Ca_Floor_Ground")]
        Dng_Ca_Floor_Ground = 268435559u,

        [Description("Dng_Ca_Wall_Ceiling")]
        Dng_Ca_Wall_Ceiling = 268435560u,

        [Description("Dng_Ca_Mroom_Base")]
        Dng_Ca_Mroom_Base = 268435561u,

        [Description("Dng_Ca_Mroom_Cap")]
        Dng_Ca_Mroom_Cap = 268435562u,

        [Description("Dng_Ca_Mroom_Mid")]
        Dng_Ca_Mroom_Mid = 268435563u,

        [Description("Dng_Ca_Ceiling")]
        Dng_Ca_Ceiling = 268435564u,

        [Description("Dng_Ca_Wall")]
        Dng_Ca_Wall = 268435565u,

        [Description("Dng_Cth_Ceiling_Column")]
        Dng_Cth_Ceiling_Column = 268435566u,

        [Description("Dng_Cth_Mroom_Wall")]
        Dng_Cth_Mroom_Wall = 268435567u,

        [Description("Dng_Cth_Wall_Floor")]
        Dng_Cth_Wall_Floor = 268435568u,

        [Description("Building_Modular_A")]
        Building_Modular_A = 268435569u,

        [Description("Building_Modular_B")]
        Building_Modular_B = 268435570u,

        [Description("Gearset")]
        Gearset = 268435574u,

        [Description("Dng_Ca_Mroom")]
        Dng_Ca_Mroom = 268435575u,

        [Description("robe")]
        robe = 268435576u,

        [Description("weapon")]
        weapon = 268435577u,

        [Description("Helmet")]
        Helmet = 268435619u,

        [Description("St_Fd_Arch")]
        St_Fd_Arch = 268435623u,

        [Description("St_Fd_Pillar")]
        St_Fd_Pillar = 268435624u,

        [Description("St_Fd_Door")]
        St_Fd_Door = 268435625u,

        [Description("St_Fd_Platform")]
        St_Fd_Platform = 268435626u,

        [Description("skirt")]
        skirt = 268435627u,

        [Description("St_Shd_Ruins_Door")]
        St_Shd_Ruins_Door = 268435628u,

        [Description("St_Shd_Ruins_Head")]
        St_Shd_Ruins_Head = 268435629u,

        [Description("St_Shd_Ruins")]
        St_Shd_Ruins = 268435630u,

        [Description("Generic1")]
        Generic1 = 268435631u,

        [Description("Generic2")]
        Generic2 = 268435632u,

        [Description("Generic3")]
        Generic3 = 268435633u,

        [Description("Generic4")]
        Generic4 = 268435634u,

        [Description("Generic5")]
        Generic5 = 268435635u,

        [Description("horns")]
        horns = 268435636u,

        [Description("breeches")]
        breeches = 268435637u,

        [Description("Dng_Shv_Wall")]
        Dng_Shv_Wall = 268435638u,

        [Description("Dng_Shv_Ceiling")]
        Dng_Shv_Ceiling = 268435639u,

        [Description("Dng_Shv_Floor_Mroom")]
        Dng_Shv_Floor_Mroom = 268435640u,

        [Description("Dng_Shv_Floor")]
        Dng_Shv_Floor = 268435641u,

        [Description("st_mkt_tent_giant")]
        st_mkt_tent_giant = 268435643u,

        [Description("Dng_Ming_Floor")]
        Dng_Ming_Floor = 268435644u,

        [Description("Dng_Ming_Wall")]
        Dng_Ming_Wall = 268435645u,

        [Description("Dng_Ming_Mroom")]
        Dng_Ming_Mroom = 268435646u,

        [Description("Dng_Udk_Wall")]
        Dng_Udk_Wall = 268435647u,

        [Description("Dng_Udk_Floor")]
        Dng_Udk_Floor = 268435648u,

        [Description("hands")]
        hands = 268435649u,

        [Description("frills")]
        frills = 268435650u,

        [Description("Cloak")]
        Cloak = 268435651u,

        [Description("Generic6")]
        Generic6 = 268435652u,

        [Description("Generic7")]
        Generic7 = 268435653u,

        [Description("Generic8")]
        Generic8 = 268435654u,

        [Description("Generic9")]
        Generic9 = 268435655u,

        /// <summary>
        /// Generic16 to Generic20 take the values 268435656 to 268435660, between Generic9 at
        /// 268435655 and Generic10 at 268435661. Ordering the Generic members by value therefore
        /// does not follow their numeric suffixes.
        /// </summary>
        [Description("Generic16")]
        Generic16 = 268435656u,

        [Description("Generic17")]
        Generic17 = 268435657u,

        [Description("Generic18")]
        Generic18 = 268435658u,

        [Description("Generic19")]
        Generic19 = 268435659u,

        [Description("Generic20")]
        Generic20 = 268435660u,

        [Description("Generic10")]
        Generic10 = 268435661u,

        [Description("Generic11")]
        Generic11 = 268435662u,

        [Description("Generic12")]
        Generic12 = 268435663u,

        [Description("Generic13")]
        Generic13 = 268435664u,

        [Description("Generic14")]
        Generic14 = 268435665u,

        [Description("Generic15")]
        Generic15 = 268435666u,

        [Description("ears")]
        ears = 268435667u,

        [Description("tail1")]
        tail1 = 268435668u,

        [Description("tail2")]
        tail2 = 268435669u,

        [Description("hair_decoration1")]
        hair_decoration1 = 268435670u,

        [Description("hair_decoration2")]
        hair_decoration2 = 268435671u,
    }

    /// <summary>
    /// Invalid is 0, so default(Material_Type) reads as Invalid. None (1) is a separate named
    /// member and is not the default value.
    /// </summary>
    [EnumSource(587202714u)]
    public enum Material_Type : uint
    {
        [Description("Invalid")]
        Invalid = 0u,

        [Description("None")]
        None = 1u,

        [Description("Fabric")]
        Fabric = 2u,

        [Description("Wood")]
        Wood = 3u,

        [Description("Chain")]
        Chain = 4u,

        [Description("Metal")]
        Metal = 5u,
    }

    /// <summary>
    /// Values run from 1 to 9 with no zero member, so an unset operator field holds 0, which none
    /// of these names covers. Member order here is not arithmetic precedence; Add is 7 and Multiply
    /// is 8.
    /// </summary>
    [EnumSource(587202981u)]
    public enum MathScriptNodeOperator : uint
    {
        [Description("AbsoluteValue")]
        AbsoluteValue = 1u,

        [Description("Divide")]
        Divide = 2u,

        [Description("NoOperation")]
        NoOperation = 3u,

        [Description("Random")]
        Random = 4u,

        [Description("Subtract")]
        Subtract = 5u,

        [Description("Modulus")]
        Modulus = 6u,

        [Description("Add")]
        Add = 7u,

        [Description("Multiply")]
        Multiply = 8u,

        [Description("Exponent")]
        Exponent = 9u,
    }

    /// <summary>
    /// The numbers rise as the level name falls: High is 2, Medium is 3 and Low is 4. A comparison
    /// such as level &gt; High therefore selects Medium and Low. Invalid (0) is the default and
    /// Auto (1) sorts below every named level.
    /// </summary>
    [EnumSource(587202744u)]
    public enum MaximumDegradeLevel : uint
    {
        [Description("Invalid")]
        Invalid = 0u,

        [Description("Auto")]
        Auto = 1u,

        [Description("High")]
        High = 2u,

        [Description("Medium")]
        Medium = 3u,

        [Description("Low")]
        Low = 4u,
    }

    /// <summary>
    /// None is 3 rather than 0, so default(MeshFXScaleType) is an unnamed value and not None.
    /// </summary>
    [EnumSource(587203341u)]
    public enum MeshFXScaleType : uint
    {
        [Description("Total")]
        Total = 1u,

        [Description("ModelChildScaleOnly")]
        ModelChildScaleOnly = 2u,

        [Description("None")]
        None = 3u,
    }

    /// <summary>
    /// Values start at 268435457 with gaps after Gear (468 to 471), HeadSpecial2 (474 to 475) and
    /// Cloak (475 to 477). LowerBody shares its number with Modes.open and MonitorNames.NearVolume.
    /// Once only the raw uint is kept, the enum type is the only thing that tells them apart.
    /// </summary>
    [EnumSource(587202606u)]
    public enum MeshTypeID : uint
    {
        [Description("Head")]
        Head = 268435457u,

        [Description("UpperBody")]
        UpperBody = 268435458u,

        [Description("LowerBody")]
        LowerBody = 268435459u,

        [Description("Feet")]
        Feet = 268435460u,

        [Description("Hands")]
        Hands = 268435461u,

        [Description("Tail")]
        Tail = 268435462u,

        [Description("Cape")]
        Cape = 268435463u,

        [Description("Totem")]
        Totem = 268435464u,

        [Description("Crest")]
        Crest = 268435465u,

        [Description("Beard")]
        Beard = 268435466u,

        [Description("Helmet")]
        Helmet = 268435467u,

        [Description("Gear")]
        Gear = 268435468u,

        [Description("HeadSpecial")]
        HeadSpecial = 268435471u,

        [Description("GearSecondary")]
        GearSecondary = 268435472u,

        [Description("HeadSpecial2")]
        HeadSpecial2 = 268435474u,

        [Description("Cloak")]
        Cloak = 268435475u,

        [Description("Saddle")]
        Saddle = 268435477u,

        [Description("Caparison")]
        Caparison = 268435478u,
    }

    /// <summary>
    /// The values are consecutive ordinals, not separate bits. OR-ing Position (1) with AdminOnly
    /// (2) gives 3, which reads back as SenderOnly, so these can be tested only by equality.
    /// </summary>
    [EnumSource(587202751u)]
    public enum MessagePrivilegeMask : uint
    {
        [Description("None")]
        None = 0u,

        [Description("Position")]
        Position = 1u,

        [Description("AdminOnly")]
        AdminOnly = 2u,

        [Description("SenderOnly")]
        SenderOnly = 3u,
    }

    /// <summary>
    /// Undef (0) is the only member, so any non-zero value cast to this type is unnamed.
    /// </summary>
    [EnumSource(587202868u)]
    public enum MessagingGroupType : uint
    {
        [Description("Undef")]
        Undef = 0u,
    }

    /// <summary>
    /// The members are plain ordinals from 0 to 12, and the enum has no [Flags] attribute.
    /// Combining them bitwise gives other members, not sets. For example, Extend (1) | Empower (2)
    /// yields 3, which is EmpowerHeal. Keep one value per field, or use a collection when several
    /// apply.
    /// </summary>
    [EnumSource(587202954u)]
    public enum MetamagicFlags : uint
    {
        [Description("Undef")]
        Undef = 0u,

        [Description("Extend")]
        Extend = 1u,

        [Description("Empower")]
        Empower = 2u,

        /// <summary>
        /// EmpowerHeal is its own ordinal, between Empower and Maximize. It is not derived from
        /// Empower.
        /// </summary>
        [Description("EmpowerHeal")]
        EmpowerHeal = 3u,

        [Description("Maximize")]
        Maximize = 4u,

        [Description("Quicken")]
        Quicken = 5u,

        [Description("EschewMaterials")]
        EschewMaterials = 6u,

        [Description("Heighten")]
        Heighten = 7u,

        [Description("Enlarge")]
        Enlarge = 8u,

        [Description("Intensify")]
        Intensify = 9u,

        [Description("Embolden")]
        Embolden = 10u,

        [Description("Shorten")]
        Shorten = 11u,

        [Description("Accelerate")]
        Accelerate = 12u,
    }

    /// <summary>
    /// Undef (0) is the default. The four edge names then follow clockwise from 1 to 4: Top, Right,
    /// Bottom, Left.
    /// </summary>
    [EnumSource(587202753u)]
    public enum MeterDirection : uint
    {
        [Description("Undef")]
        Undef = 0u,

        [Description("Top")]
        Top = 1u,

        [Description("Right")]
        Right = 2u,

        [Description("Bottom")]
        Bottom = 3u,

        [Description("Left")]
        Left = 4u,
    }

    /// <summary>
    /// Only 0, 17 and 18 are named. A cast from any other uint, such as 1, passes the cast but
    /// fails Enum.IsDefined.
    /// </summary>
    [EnumSource(587203064u)]
    public enum MicroTransactions : uint
    {
        [Description("Invalid")]
        Invalid = 0u,

        [Description("PayPerDungeon")]
        PayPerDungeon = 17u,

        [Description("Vendors")]
        Vendors = 18u,
    }

    /// <summary>
    /// Both members share numbers with other enums in this file: open equals MeshTypeID.LowerBody
    /// and closed equals MeshTypeID.Feet. There is no zero member, so an unset Modes value is
    /// neither open nor closed.
    /// </summary>
    [EnumSource(587202616u)]
    public enum Modes : uint
    {
        [Description("open")]
        open = 268435459u,

        [Description("closed")]
        closed = 268435460u,
    }

    /// <summary>
    /// Values skip from CombatRangeVolume (268435460) to MusicVolume (268435464), and again from
    /// Monitor4 (268435468) to DetectVolume (268435474).
    /// </summary>
    [EnumSource(587202620u)]
    public enum MonitorNames : uint
    {
        [Description("SightVolume")]
        SightVolume = 268435457u,

        [Description("FarVolume")]
        FarVolume = 268435458u,

        [Description("NearVolume")]
        NearVolume = 268435459u,

        [Description("CombatRangeVolume")]
        CombatRangeVolume = 268435460u,

        [Description("MusicVolume")]
        MusicVolume = 268435464u,

        [Description("Monitor1")]
        Monitor1 = 268435465u,

        [Description("Monitor2")]
        Monitor2 = 268435466u,

        [Description("Monitor3")]
        Monitor3 = 268435467u,

        [Description("Monitor4")]
        Monitor4 = 268435468u,

        [Description("DetectVolume")]
        DetectVolume = 268435474u,

        /// <summary>
        /// The Description holds a dot, but C# identifiers cannot contain one, so the member is
        /// spelled AI_MeleeVolume. ToString() returns "AI_MeleeVolume" while the Description gives
        /// "AI.MeleeVolume". Name-based parsing and Description-based lookup therefore disagree for
        /// this member and the next two.
        /// </summary>
        [Description("AI.MeleeVolume")]
        AI_MeleeVolume = 268435475u,

        [Description("AI.PerceptionVolume")]
        AI_PerceptionVolume = 268435476u,

        [Description("AI.LeashVolume")]
        AI_LeashVolume = 268435477u,
    }

    /// <summary>
    /// Undef (0) is the default. The numbering skips 10 and 11, so those casts produce unnamed
    /// values.
    /// </summary>
    [EnumSource(587203262u)]
    public enum MonsterManualCategory : uint
    {
        [Description("Undef")]
        Undef = 0u,

        [Description("Animal")]
        Animal = 1u,

        [Description("Giant")]
        Giant = 2u,

        [Description("Humanoid")]
        Humanoid = 3u,

        [Description("MonstrousHumanoid")]
        MonstrousHumanoid = 4u,

        [Description("Undead")]
        Undead = 5u,

        [Description("Vermin")]
        Vermin = 6u,

        [Description("Outsider")]
        Outsider = 7u,

        [Description("OutsiderElemental")]
        OutsiderElemental = 8u,

        [Description("PlayerRaces")]
        PlayerRaces = 9u,

        /// <summary>
        /// Aberration resumes at 12, after the unused 10 and 11. From here the numbering runs
        /// without gaps up to Fey at 21.
        /// </summary>
        [Description("Aberration")]
        Aberration = 12u,

        [Description("Misc")]
        Misc = 13u,

        [Description("Elemental")]
        Elemental = 14u,

        [Description("MagicalBeast")]
        MagicalBeast = 15u,

        [Description("Construct")]
        Construct = 16u,

        [Description("Plant")]
        Plant = 17u,

        [Description("Dragon")]
        Dragon = 18u,

        [Description("Devil")]
        Devil = 19u,

        [Description("Demon")]
        Demon = 20u,

        [Description("Fey")]
        Fey = 21u,
    }
}
