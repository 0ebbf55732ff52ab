/*
 * Exposes a table of named strings as public static readonly fields, each filled by a separate
 * parameterless f.bs call when the class is first used. The fields are read through the class name
 * and cannot be reassigned once type initialization has finished.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// Unstable: These fields are derived from the <c>KeyId</c> enum exported from the game's sub-type files.
    /// The Quest CodeAlias identifiers are probably a more stable reference and the recommended workflow is to obtain them
    /// from the <c>QuestAlias[]</c> array in client_local.dat property ID 2039261237. If you know the name of the quest
    /// whose CodeAlias you need, you can search the in-client GatherStat output for CodeAlias rather than performing the
    /// array traversal for each and every quest.
    /// </summary>
    public class KeyIDStrings
    {
        /// <summary>
        /// Instances carry no data; every field is static and reachable without creating one.
        /// </summary>
        public KeyIDStrings()
        {
        }

        /// <summary>
        /// The runtime initializes these fields in textual order in a single pass. An exception
        /// from any f.bs call surfaces as TypeInitializationException and leaves the whole class
        /// unusable for the rest of the process.
        /// </summary>
        public static readonly string Green = f.bs.콧켣();
        public static readonly string Red = f.bs.콧켩();
        public static readonly string Skeleton = f.bs.콧켖();
        public static readonly string Blue = f.bs.콧콭();
        public static readonly string Jeweled = f.bs.콧켳();
        public static readonly string Silver = f.bs.콧콒();
        public static readonly string Iron = f.bs.콧켓();
        public static readonly string Gold = f.bs.콧켆();
        public static readonly string ChurchTotem = f.bs.콧콯();
        public static readonly string Stronghold = f.bs.콧켫();
        /// <summary>
        /// Field names keep their underscores exactly as written, so any lookup of these fields by
        /// name, for example through reflection, must use the same spelling.
        /// </summary>
        public static readonly string Outer_Throne = f.bs.콧켥();
        public static readonly string Inner_Throne = f.bs.콧켻();
        public static readonly string Underwater = f.bs.콧콼();

        /// <summary>
        /// The blank line above is layout only: the fields below are initialized in the same pass
        /// and read the same way as those above.
        /// </summary>
        public static readonly string Grust_Lair = f.bs.콧켷();
        public static readonly string Sanctuary_Master = f.bs.콧켃();
        public static readonly string Bruku_Cell = f.bs.콧콿();
        public static readonly string Ogre_Captive = f.bs.콧콲();
        public static readonly string Hragg_Cell = f.bs.콧켱();
        public static readonly string Gate_Chamber = f.bs.콧콮();
        public static readonly string Nexus_Chamber = f.bs.콧켈();
        public static readonly string GnashGuard = f.bs.콧켐();
        public static readonly string Eechik = f.bs.콧콗();
        public static readonly string Inner_Chambers = f.bs.콧콳();
        public static readonly string RiverGate = f.bs.콧켭();
        public static readonly string Storage_West = f.bs.콧콆();
        public static readonly string Storage_East = f.bs.콧콻();
        public static readonly string Yarkuch_Chest = f.bs.콧켶();
        public static readonly string Garls_Treasure_Room = f.bs.콧콢();
        public static readonly string Vault_Ring = f.bs.콧콽();
        public static readonly string Vault_Key = f.bs.콧콊();
        public static readonly string Vault_Dragon_Key = f.bs.콧콛();
        public static readonly string Immortal_Heart = f.bs.콧켺();
        public static readonly string Crimson_Heart = f.bs.콧콥();
        public static readonly string Burning_Heart = f.bs.콧콋();
        public static readonly string Sanguine_Heart = f.bs.콧콵();
        public static readonly string Crest_Scorpion = f.bs.콧켏();
        public static readonly string Crest_Bat = f.bs.콧켊();
        public static readonly string Crest_Octopus = f.bs.콧켴();
        public static readonly string Crest_Monkey = f.bs.콧콏();
        public static readonly string Crest_Snake = f.bs.콧콟();
        public static readonly string COF_Treasury = f.bs.콧켦();
        /// <summary>
        /// Because the fields are not const, they cannot be case labels; match values with == or
        /// string.Equals, which compare ordinally and case-sensitively unless told otherwise.
        /// </summary>
        public static readonly string COF_City = f.bs.켌콍();
        public static readonly string COF_Royal = f.bs.켌콧();
        public static readonly string COF_Kitchen = f.bs.켌켌();
        public static readonly string Redwillow_Well_Traveled = f.bs.켌콠();
        public static readonly string Gear_Yellow = f.bs.켌콝();
        public static readonly string Gear_Blue = f.bs.켌콀();
        public static readonly string Gear_Red = f.bs.켌켔();
        public static readonly string Gear_Green = f.bs.켌콩();
        public static readonly string Crucible_Gorn_Chest = f.bs.켌콖();
        public static readonly string Crucible_Daggertooth_Chest = f.bs.켌콫();
        public static readonly string Crucible_Vrall_Chest = f.bs.켌콘();
        public static readonly string Forbidden_Key_Two = f.bs.켌콀();
        public static readonly string Forbidden_Key_One = f.bs.켌켔();
        public static readonly string Forbidden_Key_Three = f.bs.켌켄();
        public static readonly string Sleeping_Dust_Key_Two = f.bs.켌켿();
        public static readonly string Sleeping_Dust_Key_One = f.bs.켌켠();
        public static readonly string Sleeping_Dust_Key_Three = f.bs.켌콁();
        public static readonly string Gauntlet_A_1_Red = f.bs.켌켙();
        public static readonly string Gauntlet_A_1_Blue = f.bs.켌켒();
        /// <summary>
        /// No initializer reads another field, so appending or reordering entries only changes the
        /// order of f.bs calls during type initialization, not any stored value.
        /// </summary>
        public static readonly string Gauntlet_A_2_Green = f.bs.켌켉();
    }
}
