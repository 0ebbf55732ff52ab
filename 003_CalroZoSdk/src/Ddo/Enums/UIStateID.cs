/*
 * Maps UI state names to fixed 32-bit unsigned codes, with each member pairing an explicit uint
 * value and a DescriptionAttribute that holds its text. That lets code go from a name or
 * description to a number and back. Values run one per member from 268435457 (0x10000001) up to
 * 268435933 (0x100001DD), 477 members in all, with no gaps. The type has no methods or shared
 * state. Enum.ToString and Enum.Parse work on member names, while the description text is reached
 * only through reflection over the DescriptionAttribute.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// An attribute takes effect only when something reflects over the type. Changing or removing this
/// one leaves every member value untouched, but it changes what such reflecting code finds on
/// UIStateID.
/// </summary>
[Properties.EnumSource(0x2300006e)]
public enum UIStateID : uint
{
    /// <summary>
    /// default(UIStateID) is 0, and 0 matches no member here. An unset field or array slot of this
    /// type prints as "0", Enum.IsDefined returns false for it, and typeof(UIStateID).GetField("0")
    /// finds nothing, so a description lookup on it yields no attribute. The first real value,
    /// delete, is 268435457, which is 2^28 (268435456) plus 1.
    /// </summary>
    [Description("delete")]
    delete = 268435457,
    /// <summary>
    /// Every value is written out as a literal, so moving lines around renumbers nothing; a value
    /// changes only if its literal is edited. Counting delete as position 1, the value is 268435456
    /// plus the position, so restore at position 2 is 268435458.
    /// </summary>
    [Description("restore")]
    restore = 268435458,
    /// <summary>
    /// The values are plain codes, not bit flags, and the type has no Flags attribute. OR-ing
    /// delete (0x10000001) with restore (0x10000002) gives 0x10000003, which is stateless, so a
    /// bitwise combination can land on an unrelated member without any error.
    /// </summary>
    [Description("stateless")]
    stateless = 268435459,
    [Description("changed")]
    changed = 268435460,
    [Description("animate")]
    animate = 268435461,
    [Description("frame2")]
    frame2 = 268435462,
    /// <summary>
    /// Enum.Parse matches names case-sensitively unless ignoreCase is passed, so "fadein" does not
    /// resolve to FadeIn by default. Member names here mix lower case, camelCase and PascalCase, so
    /// the exact spelling of the text decides whether a lookup by name succeeds.
    /// </summary>
    [Description("FadeIn")]
    FadeIn = 268435463,
    [Description("FadeOut")]
    FadeOut = 268435464,
    [Description("Invisible")]
    Invisible = 268435465,
    [Description("pending")]
    pending = 268435466,
    [Description("active")]
    active = 268435467,
    [Description("rmb_armed")]
    rmb_armed = 268435468,
    [Description("primary_weapon_armed")]
    primary_weapon_armed = 268435469,
    [Description("secondary_weapon_armed")]
    secondary_weapon_armed = 268435470,
    [Description("ammo_armed")]
    ammo_armed = 268435471,
    [Description("good")]
    good = 268435472,
    [Description("bad")]
    bad = 268435473,
    [Description("ugly")]
    ugly = 268435474,
    [Description("FadeOutPowerUp")]
    FadeOutPowerUp = 268435475,
    [Description("NormalPowerUp")]
    NormalPowerUp = 268435476,
    [Description("FadeInPowerUp")]
    FadeInPowerUp = 268435477,
    /// <summary>
    /// default is a C# keyword, so the identifier carries a leading underscore while the
    /// Description keeps the bare word. Enum.Parse with "default" throws, and ToString gives
    /// "_default". Code that needs the text "default" has to read the DescriptionAttribute instead.
    /// </summary>
    [Description("default")]
    _default = 268435478,
    [Description("finish")]
    finish = 268435479,
    [Description("expanded")]
    expanded = 268435480,
    [Description("collapsed")]
    collapsed = 268435481,
    [Description("Complete")]
    Complete = 268435482,
    [Description("rollover")]
    rollover = 268435483,
    [Description("pressed")]
    pressed = 268435484,
    [Description("appearance")]
    appearance = 268435485,
    [Description("FadeOutTextAlert")]
    FadeOutTextAlert = 268435486,
    [Description("scrollcursor")]
    scrollcursor = 268435487,
    [Description("hihglight_normal")]
    hihglight_normal = 268435488,
    /// <summary>
    /// FadedOut, FadingIn, FadingOut and FadedIn take four consecutive values, 268435489 to
    /// 268435492, in exactly that order. A range test over these numbers therefore depends on this
    /// order and not on the order of the names.
    /// </summary>
    [Description("FadedOut")]
    FadedOut = 268435489,
    [Description("FadingIn")]
    FadingIn = 268435490,
    [Description("FadingOut")]
    FadingOut = 268435491,
    [Description("FadedIn")]
    FadedIn = 268435492,
    [Description("Touched")]
    Touched = 268435493,
    [Description("OnRoll")]
    OnRoll = 268435494,
    [Description("Succeeded")]
    Succeeded = 268435495,
    [Description("Failed")]
    Failed = 268435496,
    [Description("Interrupted")]
    Interrupted = 268435497,
    [Description("Init")]
    Init = 268435498,
    [Description("MouseEnter")]
    MouseEnter = 268435499,
    [Description("MouseLeave")]
    MouseLeave = 268435500,
    [Description("MouseEnterChat")]
    MouseEnterChat = 268435501,
    [Description("MouseLeaveChat")]
    MouseLeaveChat = 268435502,
    [Description("TextEnterChat")]
    TextEnterChat = 268435503,
    [Description("TextLeaveChat")]
    TextLeaveChat = 268435504,
    [Description("TextUnfocusChat")]
    TextUnfocusChat = 268435505,
    [Description("TextFocusChat")]
    TextFocusChat = 268435506,
    /// <summary>
    /// Billboard_ShowText (268435507) and Billboard_TextFade (268435520) share a prefix but are not
    /// adjacent. Other members sit between them, so they cannot be handled as one numeric range.
    /// </summary>
    [Description("Billboard_ShowText")]
    Billboard_ShowText = 268435507,
    [Description("TextExitChat")]
    TextExitChat = 268435508,
    [Description("frame3")]
    frame3 = 268435509,
    [Description("frame4")]
    frame4 = 268435510,
    [Description("MeetsRestriction")]
    MeetsRestriction = 268435511,
    [Description("FailsRestriction")]
    FailsRestriction = 268435512,
    [Description("BypassesRestriction")]
    BypassesRestriction = 268435513,
    [Description("disabled")]
    disabled = 268435514,
    [Description("toggledon")]
    toggledon = 268435515,
    [Description("toggledoff")]
    toggledoff = 268435516,
    [Description("uncloaked")]
    uncloaked = 268435517,
    [Description("cloaked")]
    cloaked = 268435518,
    /// <summary>
    /// highlight_normal (268435519), hihglight_normal (268435488) and normal_highlight (268435596)
    /// are three separate members with three separate values. A parse by name resolves only the
    /// exact spelling given.
    /// </summary>
    [Description("highlight_normal")]
    highlight_normal = 268435519,
    [Description("Billboard_TextFade")]
    Billboard_TextFade = 268435520,
    [Description("itemtooltip")]
    itemtooltip = 268435521,
    [Description("skilltooltip")]
    skilltooltip = 268435522,
    [Description("spelltooltip")]
    spelltooltip = 268435523,
    [Description("feattooltip")]
    feattooltip = 268435524,
    /// <summary>
    /// Barbarian (268435525) comes directly before the CharGenClass_ run but is a different member
    /// from CharGenClass_Barbarian (268435534), which closes that run. The run covers nine values,
    /// 268435526 to 268435534, in the order shown.
    /// </summary>
    [Description("Barbarian")]
    Barbarian = 268435525,
    [Description("CharGenClass_Bard")]
    CharGenClass_Bard = 268435526,
    [Description("CharGenClass_Cleric")]
    CharGenClass_Cleric = 268435527,
    [Description("CharGenClass_Fighter")]
    CharGenClass_Fighter = 268435528,
    [Description("CharGenClass_Paladin")]
    CharGenClass_Paladin = 268435529,
    [Description("CharGenClass_Ranger")]
    CharGenClass_Ranger = 268435530,
    [Description("CharGenClass_Rogue")]
    CharGenClass_Rogue = 268435531,
    [Description("CharGenClass_Sorcerer")]
    CharGenClass_Sorcerer = 268435532,
    [Description("CharGenClass_Wizard")]
    CharGenClass_Wizard = 268435533,
    [Description("CharGenClass_Barbarian")]
    CharGenClass_Barbarian = 268435534,
    /// <summary>
    /// class is also a keyword, so the name is _class while the description stays "class". Apart
    /// from _default, this is the only member whose name and Description text differ; for every
    /// other member, ToString already returns the description string.
    /// </summary>
    [Description("class")]
    _class = 268435535,
    [Description("mortal")]
    mortal = 268435536,
    [Description("immortal")]
    immortal = 268435537,
    [Description("playervision")]
    playervision = 268435538,
    [Description("adminvision")]
    adminvision = 268435539,
    [Description("unhalted")]
    unhalted = 268435540,
    [Description("Halted")]
    Halted = 268435541,
    /// <summary>
    /// ErrorBar_NewText and ErrorBar_BaseText are an adjacent pair, 268435542 and 268435543. The
    /// UIElementHint_ pair further down, 268435546 and 268435547, is likewise adjacent.
    /// </summary>
    [Description("ErrorBar_NewText")]
    ErrorBar_NewText = 268435542,
    [Description("ErrorBar_BaseText")]
    ErrorBar_BaseText = 268435543,
    [Description("selected")]
    selected = 268435544,
    [Description("enabled")]
    enabled = 268435545,
    [Description("UIElementHint_NewHint")]
    UIElementHint_NewHint = 268435546,
    [Description("UIElementHint_Reset")]
    UIElementHint_Reset = 268435547,
    [Description("dead")]
    dead = 268435548,
    [Description("Opaque")]
    Opaque = 268435549,
    [Description("Transparent")]
    Transparent = 268435550,
    [Description("deafoff")]
    deafoff = 268435551,
    [Description("deafon")]
    deafon = 268435552,
    [Description("voice")]
    voice = 268435553,
    [Description("ShortcutsUnlocked")]
    ShortcutsUnlocked = 268435554,
    [Description("ShortcutsLocked")]
    ShortcutsLocked = 268435555,
    [Description("disconnected")]
    disconnected = 268435556,
    [Description("incapacitated")]
    incapacitated = 268435557,
    [Description("online")]
    online = 268435558,
    [Description("offline")]
    offline = 268435559,
    [Description("away")]
    away = 268435560,
    /// <summary>
    /// CharGens_Barbarian_Movie (268435565) and CharGen_Barbarian_Movie (268435570) are distinct
    /// members with distinct values. A lookup by name therefore has to use the exact one wanted;
    /// the two are not interchangeable.
    /// </summary>
    [Description("CharGen_Ranger_Movie")]
    CharGen_Ranger_Movie = 268435561,
    [Description("CharGen_Rogue_Movie")]
    CharGen_Rogue_Movie = 268435562,
    [Description("CharGen_Sorcerer_Movie")]
    CharGen_Sorcerer_Movie = 268435563,
    [Description("CharGen_Wizard_Movie")]
    CharGen_Wizard_Movie = 268435564,
    [Description("CharGens_Barbarian_Movie")]
    CharGens_Barbarian_Movie = 268435565,
    [Description("CharGen_Bard_Movie")]
    CharGen_Bard_Movie = 268435566,
    [Description("CharGen_Cleric_Movie")]
    CharGen_Cleric_Movie = 268435567,
    [Description("CharGen_Fighter_Movie")]
    CharGen_Fighter_Movie = 268435568,
    [Description("CharGen_Paladin_Movie")]
    CharGen_Paladin_Movie = 268435569,
    [Description("CharGen_Barbarian_Movie")]
    CharGen_Barbarian_Movie = 268435570,
    [Description("TickNormal")]
    TickNormal = 268435571,
    [Description("TickHighlight")]
    TickHighlight = 268435572,
    [Description("NeedsTrainer")]
    NeedsTrainer = 268435573,
    [Description("CanSetGuildName")]
    CanSetGuildName = 268435574,
    [Description("CanSetMotD")]
    CanSetMotD = 268435575,
    [Description("GuildSuccessor")]
    GuildSuccessor = 268435576,
    [Description("GuildLeader")]
    GuildLeader = 268435577,
    [Description("invisibleoff")]
    invisibleoff = 268435578,
    [Description("invison")]
    invison = 268435579,
    [Description("invisoff")]
    invisoff = 268435580,
    [Description("ghostoff")]
    ghostoff = 268435581,
    [Description("ghoston")]
    ghoston = 268435582,
    [Description("etherealoff")]
    etherealoff = 268435583,
    [Description("etherealon")]
    etherealon = 268435584,
    [Description("prepared")]
    prepared = 268435585,
    [Description("preparable")]
    preparable = 268435586,
    [Description("unpreparable")]
    unpreparable = 268435587,
    [Description("mouseover")]
    mouseover = 268435588,
    [Description("ChatFade")]
    ChatFade = 268435589,
    [Description("ChatFadeIn")]
    ChatFadeIn = 268435590,
    [Description("ChatFadeOut")]
    ChatFadeOut = 268435591,
    [Description("LFPFilterDisabled")]
    LFPFilterDisabled = 268435592,
    [Description("ReadLetter")]
    ReadLetter = 268435593,
    [Description("UnreadLetter")]
    UnreadLetter = 268435594,
    [Description("WhoFilterDisabled")]
    WhoFilterDisabled = 268435595,
    [Description("normal_highlight")]
    normal_highlight = 268435596,
    [Description("admin")]
    admin = 268435597,
    [Description("Arena_Opaque")]
    Arena_Opaque = 268435598,
    [Description("Arena_Collapsed")]
    Arena_Collapsed = 268435599,
    [Description("Arena_Transparent")]
    Arena_Transparent = 268435600,
    /// <summary>
    /// The five difficulty members ascend Invalid, Solo, Normal, Hard, Elite over 268435601 to
    /// 268435605. For example, Elite_Difficulty minus Solo_Difficulty is 3, and Invalid_Difficulty
    /// is the lowest of the five.
    /// </summary>
    [Description("Invalid_Difficulty")]
    Invalid_Difficulty = 268435601,
    [Description("Solo_Difficulty")]
    Solo_Difficulty = 268435602,
    [Description("Normal_Difficulty")]
    Normal_Difficulty = 268435603,
    [Description("Hard_Difficulty")]
    Hard_Difficulty = 268435604,
    [Description("Elite_Difficulty")]
    Elite_Difficulty = 268435605,
    [Description("item_normal")]
    item_normal = 268435606,
    [Description("item_selected")]
    item_selected = 268435607,
    [Description("available")]
    available = 268435608,
    [Description("unavailable")]
    unavailable = 268435609,
    [Description("available_for_training")]
    available_for_training = 268435610,
    [Description("unavailable_at_this_time")]
    unavailable_at_this_time = 268435611,
    [Description("KoreanLogoFadeTimer")]
    KoreanLogoFadeTimer = 268435612,
    /// <summary>
    /// copper, silver and gold occupy 268435613 to 268435615. The next two members, platnuim and
    /// platinum, are separate values, 268435616 and 268435617, and each carries its own Description
    /// text.
    /// </summary>
    [Description("copper")]
    copper = 268435613,
    [Description("silver")]
    silver = 268435614,
    [Description("gold")]
    gold = 268435615,
    [Description("platnuim")]
    platnuim = 268435616,
    [Description("platinum")]
    platinum = 268435617,
    [Description("ableToUse")]
    ableToUse = 268435618,
    [Description("useWithPentalty")]
    useWithPentalty = 268435619,
    [Description("unableToUse")]
    unableToUse = 268435620,
    [Description("evilsigil_itemcontained")]
    evilsigil_itemcontained = 268435621,
    [Description("evilsigil_noitem")]
    evilsigil_noitem = 268435622,
    [Description("singletonbag_itemcontained")]
    singletonbag_itemcontained = 268435623,
    [Description("singletonbag_noitem")]
    singletonbag_noitem = 268435624,
    [Description("BlueTeam")]
    BlueTeam = 268435625,
    [Description("RedTeam")]
    RedTeam = 268435626,
    [Description("close")]
    close = 268435627,
    [Description("opened")]
    opened = 268435628,
    /// <summary>
    /// The portaldoor_, teeth_ and closingTeeth_ groups each take four consecutive values in the
    /// same order: close, opened, open, closed. portaldoor_ spans 268435629 to 268435632, teeth_
    /// 268435633 to 268435636, and closingTeeth_ 268435637 to 268435640.
    /// </summary>
    [Description("portaldoor_close")]
    portaldoor_close = 268435629,
    [Description("portaldoor_opened")]
    portaldoor_opened = 268435630,
    [Description("portaldoor_open")]
    portaldoor_open = 268435631,
    [Description("portaldoor_closed")]
    portaldoor_closed = 268435632,
    [Description("teeth_close")]
    teeth_close = 268435633,
    [Description("teeth_opened")]
    teeth_opened = 268435634,
    [Description("teeth_open")]
    teeth_open = 268435635,
    [Description("teeth_closed")]
    teeth_closed = 268435636,
    [Description("closingTeeth_close")]
    closingTeeth_close = 268435637,
    [Description("closingTeeth_opened")]
    closingTeeth_opened = 268435638,
    [Description("closingTeeth_open")]
    closingTeeth_open = 268435639,
    [Description("closingTeeth_closed")]
    closingTeeth_closed = 268435640,
    [Description("falure_play")]
    falure_play = 268435641,
    /// <summary>
    /// The six pa_ members fill 268435642 to 268435647. Their order, with locked_ghosted first and
    /// ghosted last, differs from any alphabetical order of the names.
    /// </summary>
    [Description("pa_locked_ghosted")]
    pa_locked_ghosted = 268435642,
    [Description("pa_selected")]
    pa_selected = 268435643,
    [Description("pa_selected_ghosted")]
    pa_selected_ghosted = 268435644,
    [Description("pa_normal")]
    pa_normal = 268435645,
    [Description("pa_locked")]
    pa_locked = 268435646,
    [Description("pa_ghosted")]
    pa_ghosted = 268435647,
    [Description("CharGen_FadeOut")]
    CharGen_FadeOut = 268435648,
    [Description("CharGen_FadeIn")]
    CharGen_FadeIn = 268435649,
    [Description("CharGen_BlackedOut")]
    CharGen_BlackedOut = 268435650,
    [Description("CharGen_Visible")]
    CharGen_Visible = 268435651,
    [Description("recommend")]
    recommend = 268435652,
    [Description("recommend_and_selected")]
    recommend_and_selected = 268435653,
    [Description("recommended")]
    recommended = 268435654,
    [Description("current")]
    current = 268435655,
    [Description("unviewed")]
    unviewed = 268435656,
    [Description("viewed")]
    viewed = 268435657,
    [Description("set")]
    set = 268435658,
    [Description("alert")]
    alert = 268435659,
    [Description("henchmenUnlocked")]
    henchmenUnlocked = 268435660,
    [Description("henchmenLocked")]
    henchmenLocked = 268435661,
    [Description("bard")]
    bard = 268435662,
    [Description("paladin")]
    paladin = 268435663,
    [Description("hunter")]
    hunter = 268435664,
    [Description("cleric")]
    cleric = 268435665,
    [Description("fighter")]
    fighter = 268435666,
    [Description("rogue")]
    rogue = 268435667,
    [Description("monk")]
    monk = 268435668,
    [Description("wizard")]
    wizard = 268435669,
    [Description("sorcerer")]
    sorcerer = 268435670,
    [Description("ranger")]
    ranger = 268435671,
    [Description("human_male")]
    human_male = 268435672,
    [Description("human_female")]
    human_female = 268435673,
    [Description("elf_male")]
    elf_male = 268435674,
    [Description("elf_female")]
    elf_female = 268435675,
    [Description("dwarf_male")]
    dwarf_male = 268435676,
    [Description("dwarf_female")]
    dwarf_female = 268435677,
    [Description("warforge")]
    warforge = 268435678,
    [Description("halfling_male")]
    halfling_male = 268435679,
    [Description("halfling_female")]
    halfling_female = 268435680,
    [Description("toggledon_red")]
    toggledon_red = 268435681,
    [Description("ghosted_highlight")]
    ghosted_highlight = 268435682,
    /// <summary>
    /// Numeric order here does not follow the digit in the names. theater_image_7 to
    /// theater_image_10 take 268435683 to 268435686, theater_showimage is 268435687, and
    /// theater_image_1 to theater_image_6 follow at 268435688 to 268435693. As a result,
    /// theater_image_1 + (n - 1) gives the right member only for n from 1 to 6.
    /// </summary>
    [Description("theater_image_7")]
    theater_image_7 = 268435683,
    [Description("theater_image_8")]
    theater_image_8 = 268435684,
    [Description("theater_image_9")]
    theater_image_9 = 268435685,
    [Description("theater_image_10")]
    theater_image_10 = 268435686,
    [Description("theater_showimage")]
    theater_showimage = 268435687,
    [Description("theater_image_1")]
    theater_image_1 = 268435688,
    [Description("theater_image_2")]
    theater_image_2 = 268435689,
    [Description("theater_image_3")]
    theater_image_3 = 268435690,
    [Description("theater_image_4")]
    theater_image_4 = 268435691,
    [Description("theater_image_5")]
    theater_image_5 = 268435692,
    [Description("theater_image_6")]
    theater_image_6 = 268435693,
    /// <summary>
    /// henchmen1 to henchmen5 are consecutive, so henchmenN equals 268435693 + N. For example,
    /// henchmen3 is 268435696.
    /// </summary>
    [Description("henchmen1")]
    henchmen1 = 268435694,
    [Description("henchmen2")]
    henchmen2 = 268435695,
    [Description("henchmen3")]
    henchmen3 = 268435696,
    [Description("henchmen4")]
    henchmen4 = 268435697,
    [Description("henchmen5")]
    henchmen5 = 268435698,
    /// <summary>
    /// level16 to level20 come first, at 268435699 to 268435703, and level1 to level15 follow at
    /// 268435704 to 268435718. That makes level1 numerically larger than level20, so sorting by
    /// value does not sort by level. For N from 16 to 20 the value is 268435683 + N; for N from 1
    /// to 15 it is 268435703 + N, so level15 is 268435718.
    /// </summary>
    [Description("level16")]
    level16 = 268435699,
    [Description("level17")]
    level17 = 268435700,
    [Description("level18")]
    level18 = 268435701,
    [Description("level19")]
    level19 = 268435702,
    [Description("level20")]
    level20 = 268435703,
    [Description("level1")]
    level1 = 268435704,
    [Description("level2")]
    level2 = 268435705,
    [Description("level3")]
    level3 = 268435706,
    [Description("level4")]
    level4 = 268435707,
    [Description("level5")]
    level5 = 268435708,
    [Description("level6")]
    level6 = 268435709,
    [Description("level7")]
    level7 = 268435710,
    [Description("level8")]
    level8 = 268435711,
    [Description("level9")]
    level9 = 268435712,
    [Description("level10")]
    level10 = 268435713,
    [Description("level11")]
    level11 = 268435714,
    [Description("level12")]
    level12 = 268435715,
    [Description("level13")]
    level13 = 268435716,
    [Description("level14")]
    level14 = 268435717,
    [Description("level15")]
    level15 = 268435718,
    [Description("Credits")]
    Credits = 268435719,
    [Description("AltCredits")]
    AltCredits = 268435720,
    [Description("fading")]
    fading = 268435721,
    [Description("startup")]
    startup = 268435722,
    [Description("barb")]
    barb = 268435723,
    [Description("BrowserFadingIn")]
    BrowserFadingIn = 268435724,
    [Description("DeadFellow")]
    DeadFellow = 268435725,
    [Description("locked")]
    locked = 268435726,
    [Description("unlocked")]
    unlocked = 268435727,
    [Description("equipped")]
    equipped = 268435728,
    [Description("Bananas")]
    Bananas = 268435729,
    [Description("favoredsoul")]
    favoredsoul = 268435730,
    [Description("alpha")]
    alpha = 268435731,
    [Description("value")]
    value = 268435732,
    [Description("equipped2")]
    equipped2 = 268435733,
    [Description("equippeditem")]
    equippeditem = 268435734,
    [Description("All")]
    All = 268435735,
    [Description("Secured")]
    Secured = 268435736,
    [Description("Unsecured")]
    Unsecured = 268435737,
    [Description("MarkedToSell")]
    MarkedToSell = 268435738,
    [Description("temp")]
    temp = 268435739,
    [Description("incap")]
    incap = 268435740,
    [Description("Shown")]
    Shown = 268435741,
    [Description("hightlight_pressed")]
    hightlight_pressed = 268435742,
    [Description("racial")]
    racial = 268435743,
    [Description("male")]
    male = 268435744,
    [Description("female")]
    female = 268435745,
    [Description("Elemental")]
    Elemental = 268435746,
    [Description("Arcane")]
    Arcane = 268435747,
    [Description("Divine")]
    Divine = 268435748,
    [Description("consume")]
    consume = 268435749,
    [Description("invis")]
    invis = 268435750,
    [Description("success")]
    success = 268435751,
    [Description("failure")]
    failure = 268435752,
    [Description("barter")]
    barter = 268435753,
    [Description("deconstruction")]
    deconstruction = 268435754,
    [Description("barter_cover")]
    barter_cover = 268435755,
    [Description("deconstruction_cover")]
    deconstruction_cover = 268435756,
    [Description("empty")]
    empty = 268435757,
    [Description("full")]
    full = 268435758,
    [Description("fullgold")]
    fullgold = 268435759,
    [Description("fullpast")]
    fullpast = 268435760,
    [Description("GreyedOut")]
    GreyedOut = 268435761,
    [Description("FullHighest")]
    FullHighest = 268435762,
    [Description("deadPet")]
    deadPet = 268435763,
    [Description("highlightPet")]
    highlightPet = 268435764,
    [Description("incapacitatedPet")]
    incapacitatedPet = 268435765,
    [Description("normalPet")]
    normalPet = 268435766,
    [Description("artificer")]
    artificer = 268435767,
    /// <summary>
    /// none is an ordinary member with value 268435768, not zero. A zeroed UIStateID is 0, not
    /// none, so a test against none does not catch an unset value.
    /// </summary>
    [Description("none")]
    none = 268435768,
    [Description("helmet")]
    helmet = 268435769,
    [Description("goggles")]
    goggles = 268435770,
    [Description("VitalsTwoBar")]
    VitalsTwoBar = 268435771,
    [Description("VitalsThreeBar")]
    VitalsThreeBar = 268435772,
    [Description("VitalsThreeBarWithPet")]
    VitalsThreeBarWithPet = 268435773,
    [Description("VitalsTwoBarWithPet")]
    VitalsTwoBarWithPet = 268435774,
    [Description("PlayerBlueTeam")]
    PlayerBlueTeam = 268435775,
    [Description("PlayerNoTeam")]
    PlayerNoTeam = 268435776,
    [Description("PlayerRedTeam")]
    PlayerRedTeam = 268435777,
    /// <summary>
    /// Four runs of five follow one another. charge_cooldown_tierN is 268435777 + N, charge_tierN
    /// is 268435782 + N, RunearmCharge_cooldown_tierN is 268435787 + N, and RunearmCharge_tierN is
    /// 268435792 + N. For example, charge_tier3 is 268435785.
    /// </summary>
    [Description("charge_cooldown_tier1")]
    charge_cooldown_tier1 = 268435778,
    [Description("charge_cooldown_tier2")]
    charge_cooldown_tier2 = 268435779,
    [Description("charge_cooldown_tier3")]
    charge_cooldown_tier3 = 268435780,
    [Description("charge_cooldown_tier4")]
    charge_cooldown_tier4 = 268435781,
    [Description("charge_cooldown_tier5")]
    charge_cooldown_tier5 = 268435782,
    [Description("charge_tier1")]
    charge_tier1 = 268435783,
    [Description("charge_tier2")]
    charge_tier2 = 268435784,
    [Description("charge_tier3")]
    charge_tier3 = 268435785,
    [Description("charge_tier4")]
    charge_tier4 = 268435786,
    [Description("charge_tier5")]
    charge_tier5 = 268435787,
    [Description("RunearmCharge_cooldown_tier1")]
    RunearmCharge_cooldown_tier1 = 268435788,
    [Description("RunearmCharge_cooldown_tier2")]
    RunearmCharge_cooldown_tier2 = 268435789,
    [Description("RunearmCharge_cooldown_tier3")]
    RunearmCharge_cooldown_tier3 = 268435790,
    [Description("RunearmCharge_cooldown_tier4")]
    RunearmCharge_cooldown_tier4 = 268435791,
    [Description("RunearmCharge_cooldown_tier5")]
    RunearmCharge_cooldown_tier5 = 268435792,
    /// <summary>
    /// RunearmCharge_tier1 directly follows RunearmCharge_cooldown_tier5, so tier 5 of one run and
    /// tier 1 of the next differ by exactly 1. Offset arithmetic that overshoots tier 5 silently
    /// reaches the next run rather than failing.
    /// </summary>
    [Description("RunearmCharge_tier1")]
    RunearmCharge_tier1 = 268435793,
    [Description("RunearmCharge_tier2")]
    RunearmCharge_tier2 = 268435794,
    [Description("RunearmCharge_tier3")]
    RunearmCharge_tier3 = 268435795,
    [Description("RunearmCharge_tier4")]
    RunearmCharge_tier4 = 268435796,
    [Description("RunearmCharge_tier5")]
    RunearmCharge_tier5 = 268435797,
    [Description("nomal_pressed")]
    nomal_pressed = 268435798,
    [Description("MoviePlayer_Halt_Movie")]
    MoviePlayer_Halt_Movie = 268435799,
    [Description("MoviePlayer_Start_Movie")]
    MoviePlayer_Start_Movie = 268435800,
    [Description("pointsspent")]
    pointsspent = 268435801,
    [Description("tryit")]
    tryit = 268435802,
    [Description("passive")]
    passive = 268435803,
    [Description("active_available")]
    active_available = 268435804,
    [Description("passive_available")]
    passive_available = 268435805,
    [Description("active_unavailable")]
    active_unavailable = 268435806,
    [Description("active_acquired")]
    active_acquired = 268435807,
    [Description("passive_unavailable")]
    passive_unavailable = 268435808,
    [Description("passive_acquired")]
    passive_acquired = 268435809,
    [Description("enhancement_active")]
    enhancement_active = 268435810,
    [Description("enhancement_passive")]
    enhancement_passive = 268435811,
    [Description("connected")]
    connected = 268435812,
    [Description("druid")]
    druid = 268435813,
    [Description("mapview_sphere_inactive")]
    mapview_sphere_inactive = 268435814,
    [Description("mapview_field_active")]
    mapview_field_active = 268435815,
    [Description("destiny_active")]
    destiny_active = 268435816,
    [Description("destiny_inactive")]
    destiny_inactive = 268435817,
    [Description("mapview_sphere_active")]
    mapview_sphere_active = 268435818,
    [Description("connection_active")]
    connection_active = 268435819,
    [Description("connection_inactive")]
    connection_inactive = 268435820,
    [Description("connective_inactive")]
    connective_inactive = 268435821,
    [Description("destiny_node_active")]
    destiny_node_active = 268435822,
    [Description("destiny_node_inactive")]
    destiny_node_inactive = 268435823,
    [Description("owned")]
    owned = 268435824,
    [Description("available_inactive")]
    available_inactive = 268435825,
    [Description("available_clickme")]
    available_clickme = 268435826,
    [Description("currently_active")]
    currently_active = 268435827,
    [Description("destinyborder_normal")]
    destinyborder_normal = 268435828,
    [Description("destinyborder_currentlyac")]
    destinyborder_currentlyac = 268435829,
    [Description("destinyborder_nextavailab")]
    destinyborder_nextavailab = 268435830,
    [Description("destinyborder_owned")]
    destinyborder_owned = 268435831,
    [Description("destinyborder_clickme")]
    destinyborder_clickme = 268435832,
    [Description("destiny_normal")]
    destiny_normal = 268435833,
    [Description("destiny_currentlyactive")]
    destiny_currentlyactive = 268435834,
    [Description("destiny_nextavailable")]
    destiny_nextavailable = 268435835,
    [Description("destiny_owned")]
    destiny_owned = 268435836,
    [Description("destiny_clickme")]
    destiny_clickme = 268435837,
    [Description("martial")]
    martial = 268435838,
    [Description("primal")]
    primal = 268435839,
    [Description("TwistOfFateIcon_Empty")]
    TwistOfFateIcon_Empty = 268435840,
    [Description("TwistOfFateIcon_ReadyToFill")]
    TwistOfFateIcon_ReadyToFill = 268435841,
    [Description("destiny_nextavailable_roll")]
    destiny_nextavailable_roll = 268435842,
    [Description("destiny_owned_rollover")]
    destiny_owned_rollover = 268435843,
    [Description("destiny_currentlyactive_ro")]
    destiny_currentlyactive_ro = 268435844,
    /// <summary>
    /// PartySizeSolo through PartySizeSmall fill ten consecutive values, 268435845 to 268435854.
    /// PartySizeExtremeDifficulty sits at 268435859, after justifyLeft, justifyRight, Heroic and
    /// Epic, so a range check over 845 to 854 leaves it out.
    /// </summary>
    [Description("PartySizeSolo")]
    PartySizeSolo = 268435845,
    [Description("PartySizeMin2")]
    PartySizeMin2 = 268435846,
    [Description("PartySizeMin3")]
    PartySizeMin3 = 268435847,
    [Description("PartySizeMin4")]
    PartySizeMin4 = 268435848,
    [Description("PartySizeRaid")]
    PartySizeRaid = 268435849,
    [Description("PartySizeBalanced")]
    PartySizeBalanced = 268435850,
    [Description("PartySizeSoloOnly")]
    PartySizeSoloOnly = 268435851,
    [Description("PartySizeSoloEasy")]
    PartySizeSoloEasy = 268435852,
    [Description("PartySizeParty")]
    PartySizeParty = 268435853,
    [Description("PartySizeSmall")]
    PartySizeSmall = 268435854,
    [Description("justifyLeft")]
    justifyLeft = 268435855,
    [Description("justifyRight")]
    justifyRight = 268435856,
    [Description("Heroic")]
    Heroic = 268435857,
    [Description("Epic")]
    Epic = 268435858,
    [Description("PartySizeExtremeDifficulty")]
    PartySizeExtremeDifficulty = 268435859,
    [Description("normal_region_stormreach")]
    normal_region_stormreach = 268435860,
    [Description("normal_region_FR")]
    normal_region_FR = 268435861,
    [Description("GreenText")]
    GreenText = 268435862,
    [Description("RedText")]
    RedText = 268435863,
    [Description("epicNeedsTrainer")]
    epicNeedsTrainer = 268435864,
    [Description("epicnormal")]
    epicnormal = 268435865,
    [Description("epicDestinyNeedsTrainer")]
    epicDestinyNeedsTrainer = 268435866,
    [Description("epicDestinyNormal")]
    epicDestinyNormal = 268435867,
    [Description("not_owned")]
    not_owned = 268435868,
    [Description("BookIsOwned")]
    BookIsOwned = 268435869,
    [Description("BookIsNotOwned")]
    BookIsNotOwned = 268435870,
    [Description("EffectIconsCondensed")]
    EffectIconsCondensed = 268435871,
    [Description("button_hot")]
    button_hot = 268435872,
    /// <summary>
    /// level21 to level35 sit far from level1 to level20, after button_hot. Their values are
    /// 268435852 + N, so level21 is 268435873 and level35 is 268435887.
    /// </summary>
    [Description("level21")]
    level21 = 268435873,
    [Description("level22")]
    level22 = 268435874,
    [Description("level23")]
    level23 = 268435875,
    [Description("level24")]
    level24 = 268435876,
    [Description("level25")]
    level25 = 268435877,
    [Description("level26")]
    level26 = 268435878,
    [Description("level27")]
    level27 = 268435879,
    [Description("level28")]
    level28 = 268435880,
    [Description("level29")]
    level29 = 268435881,
    [Description("level30")]
    level30 = 268435882,
    [Description("level31")]
    level31 = 268435883,
    [Description("level32")]
    level32 = 268435884,
    [Description("level33")]
    level33 = 268435885,
    [Description("level34")]
    level34 = 268435886,
    [Description("level35")]
    level35 = 268435887,
    [Description("Inactive")]
    Inactive = 268435888,
    /// <summary>
    /// Active_ReincarnationPage2 and Inactive_ReincarnationPage2 (268435889, 268435890) are
    /// distinct from the ...Page2a pair further down (268435926, 268435927). These two pairs cannot
    /// be folded together by value.
    /// </summary>
    [Description("Active_ReincarnationPage2")]
    Active_ReincarnationPage2 = 268435889,
    [Description("Inactive_ReincarnationPage2")]
    Inactive_ReincarnationPage2 = 268435890,
    [Description("SentientSlot_Empty")]
    SentientSlot_Empty = 268435891,
    [Description("SentientSlot_ReadyToFill")]
    SentientSlot_ReadyToFill = 268435892,
    [Description("AirshipForSale")]
    AirshipForSale = 268435893,
    [Description("AirshipOwned")]
    AirshipOwned = 268435894,
    [Description("AirshipIsFlagship")]
    AirshipIsFlagship = 268435895,
    [Description("AirshipForSaleHighlight")]
    AirshipForSaleHighlight = 268435896,
    [Description("AirshipIsFlagshipHighlight")]
    AirshipIsFlagshipHighlight = 268435897,
    [Description("AirshipOwnedHighlight")]
    AirshipOwnedHighlight = 268435898,
    [Description("AirshipRestricted")]
    AirshipRestricted = 268435899,
    [Description("AirshipRestrictedRollover")]
    AirshipRestrictedRollover = 268435900,
    [Description("AirshipRestrictedPress")]
    AirshipRestrictedPress = 268435901,
    [Description("AirshipOwnedPress")]
    AirshipOwnedPress = 268435902,
    [Description("AirshipOwned2")]
    AirshipOwned2 = 268435903,
    [Description("AirshipOwnedPressed")]
    AirshipOwnedPressed = 268435904,
    [Description("AirshipRestrictedHighlight")]
    AirshipRestrictedHighlight = 268435905,
    [Description("AirshipOwnedRollover")]
    AirshipOwnedRollover = 268435906,
    [Description("AirshipForSaleRollover")]
    AirshipForSaleRollover = 268435907,
    [Description("MirrorSparkle")]
    MirrorSparkle = 268435908,
    [Description("NoEffect")]
    NoEffect = 268435909,
    [Description("SparkleOn")]
    SparkleOn = 268435910,
    [Description("SparkleOff")]
    SparkleOff = 268435911,
    [Description("warlock")]
    warlock = 268435912,
    [Description("Cannith")]
    Cannith = 268435913,
    [Description("activeConsumeAnimation")]
    activeConsumeAnimation = 268435914,
    [Description("undead")]
    undead = 268435915,
    [Description("repairable")]
    repairable = 268435916,
    [Description("repairable_only")]
    repairable_only = 268435917,
    /// <summary>
    /// The Reaction and Spell colour members fill 268435918 to 268435925. ReactionNone and
    /// SpellNone come last, after the colours, rather than first.
    /// </summary>
    [Description("ReactionOrange")]
    ReactionOrange = 268435918,
    [Description("ReactionGreen")]
    ReactionGreen = 268435919,
    [Description("ReactionPurple")]
    ReactionPurple = 268435920,
    [Description("SpellBlue")]
    SpellBlue = 268435921,
    [Description("SpellRed")]
    SpellRed = 268435922,
    [Description("SpellYellow")]
    SpellYellow = 268435923,
    [Description("ReactionNone")]
    ReactionNone = 268435924,
    [Description("SpellNone")]
    SpellNone = 268435925,
    [Description("Active_ReincarnationPage2a")]
    Active_ReincarnationPage2a = 268435926,
    [Description("Inactive_ReincarnationPage2a")]
    Inactive_ReincarnationPage2a = 268435927,
    [Description("warded")]
    warded = 268435928,
    [Description("StateThatDoesntCrash")]
    StateThatDoesntCrash = 268435929,
    [Description("CainHAHAHAHAHAH")]
    CainHAHAHAHAHAH = 268435930,
    [Description("legendaryNeedsTrainer")]
    legendaryNeedsTrainer = 268435931,
    /// <summary>
    /// Every value here is below int.MaxValue (2147483647), so a cast of any member to int keeps
    /// the same number. The top value, 268435933, sits far inside that range.
    /// </summary>
    [Description("legendarynormal")]
    legendarynormal = 268435932,
    /// <summary>
    /// MaxxedXP holds the highest value, 268435933, so the next unused number is 268435934. The
    /// compiler accepts two members with the same value; in that case ToString on that value
    /// returns only one of the two names, and which one is not fixed.
    /// </summary>
    [Description("MaxxedXP")]
    MaxxedXP = 268435933,
}
