/*
 * Names every set bonus as a uint value from 0 to 290, with no gaps or repeats across 291 members,
 * each carrying a Description identical to its member name. Related bonuses share a name stem with
 * suffixes such as Epic, Legendary or Heroic, but the numbering follows no single pattern. Some
 * tiers sit side by side, some are grouped by tier with a fixed offset, and some stems pick up
 * more values much later. Code that turns one member into a related one by arithmetic must check
 * the exact values below rather than assume an offset.
 */
#nullable disable
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The EnumSource number here differs from the ones on SentientPersonalityID and ServerEventType.
/// </summary>
[EnumSource(587203354u)]
public enum SetBonus : uint
{
    /// <summary>
    /// Undef is 0, the default value of the type, so an unset field or a zero read from data lands
    /// here rather than on a real bonus.
    /// </summary>
    [Description("Undef")]
    Undef = 0u,
    /// <summary>
    /// Values 1 and 2 go to the two Sample members, so the first base and Epic pair starts at 3.
    /// </summary>
    [Description("SampleBonusOne")]
    SampleBonusOne = 1u,
    [Description("SampleBonusTwo")]
    SampleBonusTwo = 2u,
    /// <summary>
    /// From here through AnchoriteEpic each stem is followed directly by its Epic form, so Epic is
    /// base plus one, e.g. AdherantMists 3 gives AdherantMistsEpic 4.
    /// </summary>
    [Description("AdherantMists")]
    AdherantMists = 3u,
    [Description("AdherantMistsEpic")]
    AdherantMistsEpic = 4u,
    [Description("HeraldDawn")]
    HeraldDawn = 5u,
    [Description("HeraldDawnEpic")]
    HeraldDawnEpic = 6u,
    [Description("KnightShadows")]
    KnightShadows = 7u,
    [Description("KnightShadowsEpic")]
    KnightShadowsEpic = 8u,
    [Description("CryptRaider")]
    CryptRaider = 9u,
    [Description("CryptRaiderEpic")]
    CryptRaiderEpic = 10u,
    [Description("UnnaturalExpertise")]
    UnnaturalExpertise = 11u,
    [Description("UnnaturalExpertiseEpic")]
    UnnaturalExpertiseEpic = 12u,
    [Description("Anchorite")]
    Anchorite = 13u,
    [Description("AnchoriteEpic")]
    AnchoriteEpic = 14u,
    /// <summary>
    /// PainSuffering has no Epic partner, which shifts the pairing: SilentAvenger is 16 and
    /// SilentAvengerEpic 17, so bases in this stretch fall on even numbers.
    /// </summary>
    [Description("PainSuffering")]
    PainSuffering = 15u,
    [Description("SilentAvenger")]
    SilentAvenger = 16u,
    [Description("SilentAvengerEpic")]
    SilentAvengerEpic = 17u,
    [Description("BeaconMagic")]
    BeaconMagic = 18u,
    [Description("BeaconMagicEpic")]
    BeaconMagicEpic = 19u,
    /// <summary>
    /// The Sentient-prefixed members are not one block: they run 20 to 49 here, then continue at
    /// 60, 61 and 63, at 84 to 94 and at 101 to 105, so a single range test from 20 to 49 misses
    /// most of the later ones.
    /// </summary>
    [Description("SentientEyeOfTheBeholder")]
    SentientEyeOfTheBeholder = 20u,
    [Description("SentientSpinesOfTheManticore")]
    SentientSpinesOfTheManticore = 21u,
    [Description("SentientNystulsMysticalDefense")]
    SentientNystulsMysticalDefense = 22u,
    [Description("SentientTheLongShadow")]
    SentientTheLongShadow = 23u,
    [Description("SentientSuckerPunch")]
    SentientSuckerPunch = 24u,
    [Description("SentientTouchOfGrace")]
    SentientTouchOfGrace = 25u,
    [Description("SentientEmbracedByLight")]
    SentientEmbracedByLight = 26u,
    [Description("SentientTwilightsCloak")]
    SentientTwilightsCloak = 27u,
    [Description("SentientTheWreathOfFlame")]
    SentientTheWreathOfFlame = 28u,
    [Description("SentientTheInevitableGrave")]
    SentientTheInevitableGrave = 29u,
    [Description("SentientTheBeastsMantle")]
    SentientTheBeastsMantle = 30u,
    [Description("SentientTheEnlightenedStep")]
    SentientTheEnlightenedStep = 31u,
    [Description("SentientProwess")]
    SentientProwess = 32u,
    [Description("SentientDeadlyRain")]
    SentientDeadlyRain = 33u,
    [Description("SentientMelonysMelody")]
    SentientMelonysMelody = 34u,
    [Description("SentientToHellAndBack")]
    SentientToHellAndBack = 35u,
    [Description("SentientCelerity")]
    SentientCelerity = 36u,
    [Description("SentientGrandfathersShield")]
    SentientGrandfathersShield = 37u,
    [Description("SentientOneAgainstMany")]
    SentientOneAgainstMany = 38u,
    [Description("SentientOttosIrrevocablePower")]
    SentientOttosIrrevocablePower = 39u,
    [Description("SentientTheBloodFeast")]
    SentientTheBloodFeast = 40u,
    [Description("SentientTheCryOfBattle")]
    SentientTheCryOfBattle = 41u,
    [Description("SentientElectrocution")]
    SentientElectrocution = 42u,
    [Description("SentientTrappersDelight")]
    SentientTrappersDelight = 43u,
    [Description("SentientVigilance")]
    SentientVigilance = 44u,
    [Description("SentientSnakeBite")]
    SentientSnakeBite = 45u,
    [Description("SentientTreachery")]
    SentientTreachery = 46u,
    [Description("SentientPurity")]
    SentientPurity = 47u,
    [Description("SentientZephyr")]
    SentientZephyr = 48u,
    [Description("SentientCityBeacon")]
    SentientCityBeacon = 49u,
    /// <summary>
    /// SeasonsofChangeEpic is 50 but the base SeasonsofChange is 59, so here the Epic form comes
    /// first, and adding one to SeasonsofChange gives 60, which is SentientFrozenWarrior.
    /// </summary>
    [Description("SeasonsofChangeEpic")]
    SeasonsofChangeEpic = 50u,
    /// <summary>
    /// PlagueNecromancer through WaywardWarriorEpic pair base and Epic as value and value plus one,
    /// with bases on odd numbers: 51/52, 53/54, 55/56, 57/58.
    /// </summary>
    [Description("PlagueNecromancer")]
    PlagueNecromancer = 51u,
    [Description("PlagueNecromancerEpic")]
    PlagueNecromancerEpic = 52u,
    [Description("HeavyWarfare")]
    HeavyWarfare = 53u,
    [Description("HeavyWarfareEpic")]
    HeavyWarfareEpic = 54u,
    [Description("RenegadeChampion")]
    RenegadeChampion = 55u,
    [Description("RenegadeChampionEpic")]
    RenegadeChampionEpic = 56u,
    [Description("WaywardWarrior")]
    WaywardWarrior = 57u,
    [Description("WaywardWarriorEpic")]
    WaywardWarriorEpic = 58u,
    /// <summary>
    /// This base value sits nine above its Epic form at 50, after the four pairs that start at 51.
    /// </summary>
    [Description("SeasonsofChange")]
    SeasonsofChange = 59u,
    [Description("SentientFrozenWarrior")]
    SentientFrozenWarrior = 60u,
    [Description("SentientFrozenWanderer")]
    SentientFrozenWanderer = 61u,
    /// <summary>
    /// ShiningCrescents at 62 sits between Sentient members and has no tier partner.
    /// </summary>
    [Description("ShiningCrescents")]
    ShiningCrescents = 62u,
    [Description("SentientSanctifiedFervor")]
    SentientSanctifiedFervor = 63u,
    /// <summary>
    /// The three Kama stems pair base and Epic at 64/65, 66/67 and 68/69.
    /// </summary>
    [Description("KamaChaosLaw")]
    KamaChaosLaw = 64u,
    [Description("KamaChaosLawEpic")]
    KamaChaosLawEpic = 65u,
    [Description("KamaEvilGood")]
    KamaEvilGood = 66u,
    [Description("KamaEvilGoodEpic")]
    KamaEvilGoodEpic = 67u,
    [Description("KamaLightDark")]
    KamaLightDark = 68u,
    [Description("KamaLightDarkEpic")]
    KamaLightDarkEpic = 69u,
    /// <summary>
    /// Sharn stems pair base and Epic from 70 to 83, then resume at 95 after a Sentient run, so the
    /// next Sharn value after SharnSpellEpic 83 is 95, not 84.
    /// </summary>
    [Description("SharnTank")]
    SharnTank = 70u,
    [Description("SharnTankEpic")]
    SharnTankEpic = 71u,
    [Description("SharnMDPS")]
    SharnMDPS = 72u,
    [Description("SharnMDPSEpic")]
    SharnMDPSEpic = 73u,
    [Description("SharnPrimal")]
    SharnPrimal = 74u,
    [Description("SharnPrimalEpic")]
    SharnPrimalEpic = 75u,
    [Description("SharnTankSpell")]
    SharnTankSpell = 76u,
    [Description("SharnTankSpellEpic")]
    SharnTankSpellEpic = 77u,
    [Description("SharnDivine")]
    SharnDivine = 78u,
    [Description("SharnDivineEpic")]
    SharnDivineEpic = 79u,
    [Description("SharnRanged")]
    SharnRanged = 80u,
    [Description("SharnRangedEpic")]
    SharnRangedEpic = 81u,
    [Description("SharnSpell")]
    SharnSpell = 82u,
    [Description("SharnSpellEpic")]
    SharnSpellEpic = 83u,
    [Description("SentientSoulWeaver")]
    SentientSoulWeaver = 84u,
    [Description("SentientCoalescedMagic")]
    SentientCoalescedMagic = 85u,
    [Description("SentientShatteredDevice")]
    SentientShatteredDevice = 86u,
    [Description("SentientThroughtheMists")]
    SentientThroughtheMists = 87u,
    [Description("SentientShardsofMechanus")]
    SentientShardsofMechanus = 88u,
    [Description("SentientDarkhallow")]
    SentientDarkhallow = 89u,
    [Description("SentientCrackshotNegotiator")]
    SentientCrackshotNegotiator = 90u,
    [Description("SentientReverberation")]
    SentientReverberation = 91u,
    [Description("SentientSplendidCacophony")]
    SentientSplendidCacophony = 92u,
    [Description("SentientFinalBurial")]
    SentientFinalBurial = 93u,
    [Description("SentientNextFall")]
    SentientNextFall = 94u,
    /// <summary>
    /// The second Sharn run keeps the base-then-Epic order: SharnEnchant 95/96, SharnHybrid 97/98,
    /// SharnNegative 99/100.
    /// </summary>
    [Description("SharnEnchant")]
    SharnEnchant = 95u,
    [Description("SharnEnchantEpic")]
    SharnEnchantEpic = 96u,
    [Description("SharnHybrid")]
    SharnHybrid = 97u,
    [Description("SharnHybridEpic")]
    SharnHybridEpic = 98u,
    [Description("SharnNegative")]
    SharnNegative = 99u,
    [Description("SharnNegativeEpic")]
    SharnNegativeEpic = 100u,
    [Description("SentientTirelessShield")]
    SentientTirelessShield = 101u,
    [Description("SentientVoltaicExperiment")]
    SentientVoltaicExperiment = 102u,
    [Description("SentientArcaneEnlightenment")]
    SentientArcaneEnlightenment = 103u,
    [Description("SentientDanceofSeasons")]
    SentientDanceofSeasons = 104u,
    [Description("SentientBraveryThroughout")]
    SentientBraveryThroughout = 105u,
    /// <summary>
    /// The Epic-prefixed members run 106 to 114 and continue at 116, with TobensHammer at 115
    /// between them, so EpicXyzzy is not EpicAlchemists plus one.
    /// </summary>
    [Description("EpicLorikk")]
    EpicLorikk = 106u,
    [Description("EpicLevikk")]
    EpicLevikk = 107u,
    [Description("EpicAvalanche")]
    EpicAvalanche = 108u,
    [Description("EpicTharne")]
    EpicTharne = 109u,
    [Description("EpicElementals")]
    EpicElementals = 110u,
    [Description("EpicTinkerers")]
    EpicTinkerers = 111u,
    [Description("EpicMagewrights")]
    EpicMagewrights = 112u,
    [Description("EpicFabricators")]
    EpicFabricators = 113u,
    [Description("EpicAlchemists")]
    EpicAlchemists = 114u,
    [Description("TobensHammer")]
    TobensHammer = 115u,
    [Description("EpicXyzzy")]
    EpicXyzzy = 116u,
    /// <summary>
    /// MindAndMatter and Suulomades at 117 and 118 have no tier partners.
    /// </summary>
    [Description("MindAndMatter")]
    MindAndMatter = 117u,
    [Description("Suulomades")]
    Suulomades = 118u,
    /// <summary>
    /// The four season stems pair base and Epic from 119 to 126: Spring 119/120, Summer 121/122,
    /// Fall 123/124, Winter 125/126.
    /// </summary>
    [Description("Spring")]
    Spring = 119u,
    [Description("SpringEpic")]
    SpringEpic = 120u,
    [Description("Summer")]
    Summer = 121u,
    [Description("SummerEpic")]
    SummerEpic = 122u,
    [Description("Fall")]
    Fall = 123u,
    [Description("FallEpic")]
    FallEpic = 124u,
    [Description("Winter")]
    Winter = 125u,
    [Description("WinterEpic")]
    WinterEpic = 126u,
    /// <summary>
    /// SetAugment1 to SetAugment17 take 127 to 143, so in this run SetAugmentN is 126 + N, e.g.
    /// SetAugment5 = 131. The rule stops at 17, because 144 is SoraKellHeroic and SetAugment18 is
    /// 273.
    /// </summary>
    [Description("SetAugment1")]
    SetAugment1 = 127u,
    [Description("SetAugment2")]
    SetAugment2 = 128u,
    [Description("SetAugment3")]
    SetAugment3 = 129u,
    [Description("SetAugment4")]
    SetAugment4 = 130u,
    [Description("SetAugment5")]
    SetAugment5 = 131u,
    [Description("SetAugment6")]
    SetAugment6 = 132u,
    [Description("SetAugment7")]
    SetAugment7 = 133u,
    [Description("SetAugment8")]
    SetAugment8 = 134u,
    [Description("SetAugment9")]
    SetAugment9 = 135u,
    [Description("SetAugment10")]
    SetAugment10 = 136u,
    [Description("SetAugment11")]
    SetAugment11 = 137u,
    [Description("SetAugment12")]
    SetAugment12 = 138u,
    [Description("SetAugment13")]
    SetAugment13 = 139u,
    [Description("SetAugment14")]
    SetAugment14 = 140u,
    [Description("SetAugment15")]
    SetAugment15 = 141u,
    [Description("SetAugment16")]
    SetAugment16 = 142u,
    [Description("SetAugment17")]
    SetAugment17 = 143u,
    /// <summary>
    /// SoraKellHeroic is 144, but its Legendary forms come much later, at 249 and 250.
    /// </summary>
    [Description("SoraKellHeroic")]
    SoraKellHeroic = 144u,
    /// <summary>
    /// From here to SaltmarshLegendary, every stem except VoNRed takes three consecutive values in
    /// Heroic or base, Epic, Legendary order, e.g. Marshwalker 148, MarshwalkerEpic 149,
    /// MarshwalkerLegendary 150.
    /// </summary>
    [Description("AbishaiHeroic")]
    AbishaiHeroic = 145u,
    [Description("AbishaiEpic")]
    AbishaiEpic = 146u,
    [Description("AbishaiLegendary")]
    AbishaiLegendary = 147u,
    [Description("Marshwalker")]
    Marshwalker = 148u,
    [Description("MarshwalkerEpic")]
    MarshwalkerEpic = 149u,
    [Description("MarshwalkerLegendary")]
    MarshwalkerLegendary = 150u,
    [Description("EldersKnowledge")]
    EldersKnowledge = 151u,
    [Description("EldersKnowledgeEpic")]
    EldersKnowledgeEpic = 152u,
    [Description("EldersKnowledgeLegendary")]
    EldersKnowledgeLegendary = 153u,
    [Description("VulkoorsMight")]
    VulkoorsMight = 154u,
    [Description("VulkoorsMightEpic")]
    VulkoorsMightEpic = 155u,
    [Description("VulkoorsMightLegendary")]
    VulkoorsMightLegendary = 156u,
    [Description("RavensEye")]
    RavensEye = 157u,
    [Description("RavensEyeEpic")]
    RavensEyeEpic = 158u,
    [Description("RavensEyeLegendary")]
    RavensEyeLegendary = 159u,
    [Description("DivineBlessing")]
    DivineBlessing = 160u,
    [Description("DivineBlessingEpic")]
    DivineBlessingEpic = 161u,
    [Description("DivineBlessingLegendary")]
    DivineBlessingLegendary = 162u,
    [Description("ShamansFury")]
    ShamansFury = 163u,
    [Description("ShamansFuryEpic")]
    ShamansFuryEpic = 164u,
    [Description("ShamansFuryLegendary")]
    ShamansFuryLegendary = 165u,
    [Description("SirensWard")]
    SirensWard = 166u,
    [Description("SirensWardEpic")]
    SirensWardEpic = 167u,
    [Description("SirensWardLegendary")]
    SirensWardLegendary = 168u,
    [Description("VulkoorsCunning")]
    VulkoorsCunning = 169u,
    [Description("VulkoorsCunningEpic")]
    VulkoorsCunningEpic = 170u,
    [Description("VulkoorsCunningLegendary")]
    VulkoorsCunningLegendary = 171u,
    [Description("VoNDraconic")]
    VoNDraconic = 172u,
    [Description("VoNDraconicEpic")]
    VoNDraconicEpic = 173u,
    [Description("VoNDraconicLegendary")]
    VoNDraconicLegendary = 174u,
    [Description("VoNMroranon")]
    VoNMroranon = 175u,
    [Description("VoNMroranonEpic")]
    VoNMroranonEpic = 176u,
    [Description("VoNMroranonLegendary")]
    VoNMroranonLegendary = 177u,
    [Description("VoNConcord")]
    VoNConcord = 178u,
    [Description("VoNConcordEpic")]
    VoNConcordEpic = 179u,
    [Description("VoNConcordLegendary")]
    VoNConcordLegendary = 180u,
    [Description("VoNKundarak")]
    VoNKundarak = 181u,
    [Description("VoNKundarakEpic")]
    VoNKundarakEpic = 182u,
    [Description("VoNKundarakLegendary")]
    VoNKundarakLegendary = 183u,
    [Description("VoNWards")]
    VoNWards = 184u,
    [Description("VoNWardsEpic")]
    VoNWardsEpic = 185u,
    [Description("VoNWardsLegendary")]
    VoNWardsLegendary = 186u,
    /// <summary>
    /// VoNRed has only Epic and Legendary members at 187 and 188, so the three-per-stem step breaks
    /// here and Saltmarsh starts at 189.
    /// </summary>
    [Description("VoNRedEpic")]
    VoNRedEpic = 187u,
    [Description("VoNRedLegendary")]
    VoNRedLegendary = 188u,
    [Description("Saltmarsh")]
    Saltmarsh = 189u,
    [Description("SaltmarshEpic")]
    SaltmarshEpic = 190u,
    [Description("SaltmarshLegendary")]
    SaltmarshLegendary = 191u,
    /// <summary>
    /// Draconic through Technomage, 192 to 206, are single members with no tier suffix.
    /// </summary>
    [Description("Draconic")]
    Draconic = 192u,
    [Description("Fatesinger")]
    Fatesinger = 193u,
    [Description("Magister")]
    Magister = 194u,
    [Description("DivineCrusader")]
    DivineCrusader = 195u,
    [Description("ExaltedAngel")]
    ExaltedAngel = 196u,
    [Description("UnyieldingSentinel")]
    UnyieldingSentinel = 197u,
    [Description("Grandmaster")]
    Grandmaster = 198u,
    [Description("Dreadnaught")]
    Dreadnaught = 199u,
    [Description("Shadowdancer")]
    Shadowdancer = 200u,
    [Description("Fury")]
    Fury = 201u,
    [Description("PrimalAvatar")]
    PrimalAvatar = 202u,
    [Description("Shiradi")]
    Shiradi = 203u,
    [Description("Cursekeeper")]
    Cursekeeper = 204u,
    [Description("Medusa")]
    Medusa = 205u,
    [Description("Technomage")]
    Technomage = 206u,
    /// <summary>
    /// The Sands stems take three consecutive values each, in base, Epic, Legendary order, eight
    /// stems from 207 to 230. The base of the stem at position k, counting from 0, is 207 + 3k;
    /// SandsForce is at k = 4, so 219.
    /// </summary>
    [Description("SandsWindlasher")]
    SandsWindlasher = 207u,
    [Description("SandsWindlasherEpic")]
    SandsWindlasherEpic = 208u,
    [Description("SandsWindlasherLegendary")]
    SandsWindlasherLegendary = 209u,
    [Description("SandsDefensive")]
    SandsDefensive = 210u,
    [Description("SandsDefensiveEpic")]
    SandsDefensiveEpic = 211u,
    [Description("SandsDefensiveLegendary")]
    SandsDefensiveLegendary = 212u,
    [Description("SandsLightning")]
    SandsLightning = 213u,
    [Description("SandsLightningEpic")]
    SandsLightningEpic = 214u,
    [Description("SandsLightningLegendary")]
    SandsLightningLegendary = 215u,
    [Description("SandsFire")]
    SandsFire = 216u,
    [Description("SandsFireEpic")]
    SandsFireEpic = 217u,
    [Description("SandsFireLegendary")]
    SandsFireLegendary = 218u,
    [Description("SandsForce")]
    SandsForce = 219u,
    [Description("SandsForceEpic")]
    SandsForceEpic = 220u,
    [Description("SandsForceLegendary")]
    SandsForceLegendary = 221u,
    [Description("SandsNegative")]
    SandsNegative = 222u,
    [Description("SandsNegativeEpic")]
    SandsNegativeEpic = 223u,
    [Description("SandsNegativeLegendary")]
    SandsNegativeLegendary = 224u,
    [Description("SandsHealing")]
    SandsHealing = 225u,
    [Description("SandsHealingEpic")]
    SandsHealingEpic = 226u,
    [Description("SandsHealingLegendary")]
    SandsHealingLegendary = 227u,
    [Description("SandsDrow")]
    SandsDrow = 228u,
    [Description("SandsDrowEpic")]
    SandsDrowEpic = 229u,
    [Description("SandsDrowLegendary")]
    SandsDrowLegendary = 230u,
    /// <summary>
    /// HuntMaster and FireKamas at 231 and 232 have no tier partners.
    /// </summary>
    [Description("HuntMaster")]
    HuntMaster = 231u,
    [Description("FireKamas")]
    FireKamas = 232u,
    /// <summary>
    /// The Dread members mix tier names, DreadHeroic 233 and DreadLegendary 234, with other
    /// suffixes from 235 to 239, so no fixed offset links them.
    /// </summary>
    [Description("DreadHeroic")]
    DreadHeroic = 233u,
    [Description("DreadLegendary")]
    DreadLegendary = 234u,
    [Description("DreadSneak")]
    DreadSneak = 235u,
    [Description("DreadHeal")]
    DreadHeal = 236u,
    [Description("DreadNecro")]
    DreadNecro = 237u,
    [Description("DreadTank")]
    DreadTank = 238u,
    [Description("DreadForce")]
    DreadForce = 239u,
    /// <summary>
    /// The TOEE members are grouped by tier, not by stem: all four Heroic at 240 to 243, then the
    /// four Legendary at 244 to 247 in the same order, so Legendary is Heroic plus 4, e.g.
    /// TOEEAir_Heroic 243 gives TOEEAir_Legendary 247.
    /// </summary>
    [Description("TOEEFire_Heroic")]
    TOEEFire_Heroic = 240u,
    [Description("TOEEWater_Heroic")]
    TOEEWater_Heroic = 241u,
    [Description("TOEEEarth_Heroic")]
    TOEEEarth_Heroic = 242u,
    [Description("TOEEAir_Heroic")]
    TOEEAir_Heroic = 243u,
    [Description("TOEEFire_Legendary")]
    TOEEFire_Legendary = 244u,
    [Description("TOEEWater_Legendary")]
    TOEEWater_Legendary = 245u,
    [Description("TOEEEarth_Legendary")]
    TOEEEarth_Legendary = 246u,
    [Description("TOEEAir_Legendary")]
    TOEEAir_Legendary = 247u,
    /// <summary>
    /// Snowpeaks at 248 stands alone, and the next two values go back to the SoraKell stem.
    /// </summary>
    [Description("Snowpeaks")]
    Snowpeaks = 248u,
    [Description("SoraKellLegendary")]
    SoraKellLegendary = 249u,
    /// <summary>
    /// SoraKellLegendary_Perfect follows SoraKellLegendary directly, 249 then 250, while the Heroic
    /// form sits at 144.
    /// </summary>
    [Description("SoraKellLegendary_Perfect")]
    SoraKellLegendary_Perfect = 250u,
    /// <summary>
    /// The Morgrave members are grouped by tier: eleven Heroic at 251 to 261, then eleven Legendary
    /// at 262 to 272 in the same order, so Legendary is Heroic plus 11, e.g. Morgrave_Devil_Heroic
    /// 260 gives Morgrave_Devil_Legendary 271.
    /// </summary>
    [Description("Morgrave_Blades_Heroic")]
    Morgrave_Blades_Heroic = 251u,
    [Description("Morgrave_Vol_Heroic")]
    Morgrave_Vol_Heroic = 252u,
    [Description("Morgrave_Fury_Heroic")]
    Morgrave_Fury_Heroic = 253u,
    [Description("Morgrave_Devourer_Heroic")]
    Morgrave_Devourer_Heroic = 254u,
    [Description("Morgrave_Mockery_Heroic")]
    Morgrave_Mockery_Heroic = 255u,
    [Description("Morgrave_Keeper_Heroic")]
    Morgrave_Keeper_Heroic = 256u,
    [Description("Morgrave_Shadow_Heroic")]
    Morgrave_Shadow_Heroic = 257u,
    [Description("Morgrave_Traveler_Heroic")]
    Morgrave_Traveler_Heroic = 258u,
    [Description("Morgrave_Archon_Heroic")]
    Morgrave_Archon_Heroic = 259u,
    [Description("Morgrave_Devil_Heroic")]
    Morgrave_Devil_Heroic = 260u,
    [Description("Morgrave_Generic_Heroic")]
    Morgrave_Generic_Heroic = 261u,
    [Description("Morgrave_Blades_Legendary")]
    Morgrave_Blades_Legendary = 262u,
    [Description("Morgrave_Vol_Legendary")]
    Morgrave_Vol_Legendary = 263u,
    [Description("Morgrave_Fury_Legendary")]
    Morgrave_Fury_Legendary = 264u,
    [Description("Morgrave_Devourer_Legendary")]
    Morgrave_Devourer_Legendary = 265u,
    [Description("Morgrave_Mockery_Legendary")]
    Morgrave_Mockery_Legendary = 266u,
    [Description("Morgrave_Keeper_Legendary")]
    Morgrave_Keeper_Legendary = 267u,
    [Description("Morgrave_Shadow_Legendary")]
    Morgrave_Shadow_Legendary = 268u,
    [Description("Morgrave_Traveler_Legendary")]
    Morgrave_Traveler_Legendary = 269u,
    [Description("Morgrave_Archon_Legendary")]
    Morgrave_Archon_Legendary = 270u,
    [Description("Morgrave_Devil_Legendary")]
    Morgrave_Devil_Legendary = 271u,
    [Description("Morgrave_Generic_Legendary")]
    Morgrave_Generic_Legendary = 272u,
    /// <summary>
    /// SetAugment18 to SetAugment21 take 273 to 276, so here SetAugmentN is 255 + N rather than 126
    /// + N as in the first run, e.g. SetAugment18 = 273.
    /// </summary>
    [Description("SetAugment18")]
    SetAugment18 = 273u,
    [Description("SetAugment19")]
    SetAugment19 = 274u,
    [Description("SetAugment20")]
    SetAugment20 = 275u,
    [Description("SetAugment21")]
    SetAugment21 = 276u,
    /// <summary>
    /// Diabolist takes three consecutive values, Heroic, Epic and Legendary, at 277 to 279.
    /// </summary>
    [Description("DiabolistHeroic")]
    DiabolistHeroic = 277u,
    [Description("DiabolistEpic")]
    DiabolistEpic = 278u,
    [Description("DiabolistLegendary")]
    DiabolistLegendary = 279u,
    /// <summary>
    /// The Sim members are grouped by tier: four Heroic at 280 to 283, then four Legendary at 284
    /// to 287 in the same order, so Legendary is Heroic plus 4, e.g. Sim_Cook_Fish_Heroic 283 gives
    /// Sim_Cook_Fish_Legendary 287.
    /// </summary>
    [Description("Sim_Date_Heroic")]
    Sim_Date_Heroic = 280u,
    [Description("Sim_Cook_Heroic")]
    Sim_Cook_Heroic = 281u,
    [Description("Sim_Misc_Heroic")]
    Sim_Misc_Heroic = 282u,
    [Description("Sim_Cook_Fish_Heroic")]
    Sim_Cook_Fish_Heroic = 283u,
    [Description("Sim_Date_Legendary")]
    Sim_Date_Legendary = 284u,
    [Description("Sim_Cook_Legendary")]
    Sim_Cook_Legendary = 285u,
    [Description("Sim_Misc_Legendary")]
    Sim_Misc_Legendary = 286u,
    [Description("Sim_Cook_Fish_Legendary")]
    Sim_Cook_Fish_Legendary = 287u,
    /// <summary>
    /// Myth_LastLine is 288 and is not the highest value, because CrystalCove and Fallfest follow
    /// at 289 and 290.
    /// </summary>
    [Description("Myth_LastLine")]
    Myth_LastLine = 288u,
    [Description("CrystalCove")]
    CrystalCove = 289u,
    /// <summary>
    /// Fallfest at 290 is the highest value, so a table indexed by the numeric value needs 291
    /// slots, and any uint above 290 has no name in this enum.
    /// </summary>
    [Description("Fallfest")]
    Fallfest = 290u
}
