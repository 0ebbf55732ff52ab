/*
 * Holds a table of named strings as public static readonly fields, each set once by a
 * parameterless call on f.bs when the class is first used. The values cannot be reassigned
 * afterwards, and they are read through the class name without an instance.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// Unstable: These fields are copied from the <c>WeaponTypeKey</c> enum exported from the game's sub-type files.
    /// These strings are more likely to be stable than their respective hex string keys, but not guaranteed.
    /// </summary>
    public class WeaponTypeStrings
    {
        /// <summary>
        /// Stateless; every member worth reading is static.
        /// </summary>
        public WeaponTypeStrings()
        {
        }

        /// <summary>
        /// Initializers run in textual order in one pass. A throw from any f.bs call becomes
        /// TypeInitializationException and makes every later access to this class fail.
        /// </summary>
        public static readonly string Rapier = f.bs.켌콷();
        public static readonly string Longsword = f.bs.켌콎();
        public static readonly string Shortbow = f.bs.켌콾();
        public static readonly string Longbow = f.bs.켌켗();
        public static readonly string Dagger = f.bs.켌콹();
        public static readonly string Scimitar = f.bs.켌켪();
        public static readonly string RepeatingLightCrossbow = f.bs.켌켮();
        public static readonly string Shuriken = f.bs.켌콱();
        public static readonly string Greatsword = f.bs.켌콞();
        public static readonly string Javelin = f.bs.켌콪();
        public static readonly string Bastardsword = f.bs.켌콄();
        public static readonly string Shortsword = f.bs.켌콜();
        public static readonly string LightCrossbow = f.bs.켌켣();
        public static readonly string RepeatingHeavyCrossbow = f.bs.켌켩();
        public static readonly string HeavyCrossbow = f.bs.켌켖();
        public static readonly string GreatCrossbow = f.bs.켌콭();
        public static readonly string Greataxe = f.bs.켌켳();
        public static readonly string HeavyMace = f.bs.켌콒();
        public static readonly string Battleaxe = f.bs.켌켓();
        public static readonly string HandCrossbow = f.bs.켌켆();
        public static readonly string Unarmed = f.bs.켌콯();
        /// <summary>
        /// Not const, so these values cannot be case labels; compare them with == or string.Equals,
        /// which match ordinally and case-sensitively by default.
        /// </summary>
        public static readonly string Warhammer = f.bs.켌켫();
        public static readonly string Club = f.bs.켌켥();
        public static readonly string Quarterstaff = f.bs.켌켻();
        public static readonly string FullBlade = f.bs.켌콼();
        public static readonly string LightHammer = f.bs.켌켷();
        public static readonly string Kukri = f.bs.켌켃();
        public static readonly string TwoBladedSword = f.bs.켌콿();
        public static readonly string Sickle = f.bs.켌콲();
        public static readonly string DoubleMace = f.bs.켌켱();
        public static readonly string Kama = f.bs.켌콮();
        public static readonly string Khopesh = f.bs.켌켈();
        public static readonly string HeavyPick = f.bs.켌켐();
        public static readonly string Dart = f.bs.켌콗();
        public static readonly string Greatclub = f.bs.켌콳();
        public static readonly string HookedHammer = f.bs.켌켭();
        public static readonly string DwarvenWarAxe = f.bs.켌콆();
        public static readonly string ThrowingAxe = f.bs.켌콻();
        public static readonly string Lightmace = f.bs.켌켶();
        public static readonly string Maul = f.bs.켌콢();
        public static readonly string OrcDoubleAxe = f.bs.켌콽();
        public static readonly string TwoBladedScimitar = f.bs.켌콊();
        public static readonly string Falchion = f.bs.켌콛();
        public static readonly string Morningstar = f.bs.켌켺();
        /// <summary>
        /// Makes the same f.bs call as BonusTypeStrings.Shield.
        /// </summary>
        public static readonly string Shield = f.bs.콧켜();
        public static readonly string ThrowingDagger = f.bs.켌콥();
        public static readonly string LightPick = f.bs.켌콋();
        public static readonly string Handaxe = f.bs.켌콵();
        public static readonly string ThrowingHammer = f.bs.켌켏();
        public static readonly string Runearm = f.bs.켌켊();
        public static readonly string Chain = f.bs.켌켴();
        public static readonly string Polearm = f.bs.켌콏();
        /// <summary>
        /// No initializer reads another field, so appending or reordering entries changes only the
        /// order of f.bs calls, not any value.
        /// </summary>
        public static readonly string Handwraps = f.bs.켌콟();
    }
}
