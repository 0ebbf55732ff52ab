/*
 * Holds a fixed table of named strings as public static readonly fields, each set by its own
 * parameterless call on f.bs. The runtime runs those calls in declaration order the first time any
 * field of the class is touched. After that, each value stays as it is, because the fields are
 * readonly and strings are immutable. Callers read the fields through the class name; no instance
 * is needed.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// Unstable: These fields are copied from the <c>BonusTypeKey</c> enum exported from the game's sub-type files.
    /// These strings are more likely to be stable than their respective hex string keys, but not guaranteed.
    /// </summary>
    public class BonusTypeStrings
    {
        /// <summary>
        /// Empty and stateless: every field is static, so an instance exposes nothing that the
        /// class name does not.
        /// </summary>
        public BonusTypeStrings()
        {
        }

        /// <summary>
        /// If any f.bs call in this list throws during type initialization, the runtime wraps the
        /// error in TypeInitializationException, and every later access to any field of this class
        /// fails the same way for the rest of the process.
        /// </summary>
        public static readonly string Sacred = f.bs.콧켼();
        public static readonly string Alchemical = f.bs.콧콣();
        public static readonly string Armor = f.bs.콧켑();
        public static readonly string Competence = f.bs.콧콇();
        /// <summary>
        /// Makes the same f.bs call as WeaponTypeStrings.Shield.
        /// </summary>
        public static readonly string Shield = f.bs.콧켜();
        public static readonly string Resistance = f.bs.콧켛();
        public static readonly string Luck = f.bs.콧콓();
        public static readonly string Inherent = f.bs.콧켡();
        public static readonly string Deflection = f.bs.콧켲();
        public static readonly string NaturalArmor = f.bs.콧콃();
        public static readonly string Circumstance = f.bs.콧콡();
        public static readonly string Enhancement = f.bs.콧콉();
        public static readonly string Morale = f.bs.콧켸();
        public static readonly string Racial = f.bs.콧콨();
        public static readonly string Size = f.bs.콧콴();
        public static readonly string Dodge = f.bs.콧켵();
        public static readonly string Profane = f.bs.콧켇();
        public static readonly string Insight = f.bs.콧켚();
        public static readonly string Condition = f.bs.콧켯();
        public static readonly string Penalty = f.bs.콧켤();
        public static readonly string HeroicCompanion = f.bs.콧켨();
        public static readonly string ActionPoint = f.bs.콧켘();
        public static readonly string Tired = f.bs.콧켎();
        /// <summary>
        /// These are readonly fields, not const, so they cannot be switch case labels or attribute
        /// arguments; compare them with == or string.Equals, which by default match ordinally and
        /// case-sensitively.
        /// </summary>
        public static readonly string Generic = f.bs.콧켽();
        public static readonly string Psionic = f.bs.콧켬();
        public static readonly string DDOStore = f.bs.콧켧();
        public static readonly string Epic = f.bs.콧쾁();
        public static readonly string Artifact = f.bs.콧콬();
        public static readonly string Guild = f.bs.콧켢();
        public static readonly string Feat = f.bs.콧켋();
        public static readonly string Implement = f.bs.콧콙();
        public static readonly string Equipment = f.bs.콧코();
        public static readonly string Primal = f.bs.콧콈();
        public static readonly string Exceptional = f.bs.콧켅();
        public static readonly string Rage = f.bs.콧켾();
        public static readonly string Vitality = f.bs.콧콅();
        public static readonly string RuneArm = f.bs.켴();
        public static readonly string BardicMusic = f.bs.콧콺();
        public static readonly string Perseverance = f.bs.콧켕();
        public static readonly string CombatStyle = f.bs.콧콑();
        public static readonly string Quality = f.bs.콧켍();
        public static readonly string Celerity = f.bs.콧콷();
        public static readonly string CombatStyle2 = f.bs.콧콎();
        public static readonly string CombatStyle3 = f.bs.콧콾();
        public static readonly string Determination = f.bs.콧켗();
        public static readonly string Spooky = f.bs.콧콹();
        public static readonly string Legendary = f.bs.콧켪();
        public static readonly string Reaper = f.bs.콧켮();
        public static readonly string Chaos = f.bs.콧콱();
        public static readonly string Sentient = f.bs.콧콞();
        public static readonly string PlayerMoveSpeedOnly = f.bs.콧콪();
        public static readonly string Dragonmark = f.bs.콧콄();
        /// <summary>
        /// No initializer here reads another field, so new entries can go anywhere in the list; the
        /// order only changes the sequence of f.bs calls, not any stored value.
        /// </summary>
        public static readonly string Fortune = f.bs.콧콜();
    }
}
