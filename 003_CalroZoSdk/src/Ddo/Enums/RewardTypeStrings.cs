/*
 * Exposes a table of named strings as public static readonly fields, each assigned from its own
 * parameterless f.bs call. The runtime runs these calls once, in declaration order, when the class
 * is first used. After that the values cannot be reassigned, and callers reach them through the
 * class name.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// Unstable: These fields are derived from the <c>RewardType</c> enum exported from the game's sub-type files.
    /// The Reward CodeAlias identifiers are probably a more stable reference and the recommended workflow is to obtain
    /// them from the <c>Rewards</c> array in property ID 2080918569. If you know the name of the reward whose CodeAlias
    /// you need, you can search the in-client GatherStat output for CodeAlias rather than performing the array traversal
    /// for each and every reward.
    /// </summary>
    public class RewardTypeStrings
    {
        /// <summary>
        /// Empty and stateless; creating an instance gives no access beyond what the static fields
        /// already offer.
        /// </summary>
        public RewardTypeStrings()
        {
        }

        /// <summary>
        /// If any f.bs call below throws during type initialization, the runtime reports
        /// TypeInitializationException, and the class stays unusable for every later access in the
        /// process.
        /// </summary>
        public static readonly string DrowAvailability = f.bs.켌콰();
        public static readonly string InventoryUpgrade1 = f.bs.켌콤();
        public static readonly string BankUpgrade1 = f.bs.켌켰();
        public static readonly string BankUpgrade2 = f.bs.켌콸();
        public static readonly string BankUpgrade3 = f.bs.켌켞();
        public static readonly string BankUpgrade4 = f.bs.켌콚();
        public static readonly string InventoryEligibility1 = f.bs.켌켝();
        public static readonly string BuffArcane1 = f.bs.켌콐();
        public static readonly string AmmoVendor1 = f.bs.켌쾀();
        public static readonly string AmmoVendor2 = f.bs.켌쾂();
        /// <summary>
        /// Because these are static readonly fields rather than const, other assemblies read each
        /// value at run time instead of copying it at compile time, so a changed initializer takes
        /// effect without recompiling callers.
        /// </summary>
        public static readonly string BuffRunSpeed1 = f.bs.켌콶();
        public static readonly string KitVendor1 = f.bs.켌켹();
        public static readonly string BuffDivine1 = f.bs.켌콕();
        public static readonly string KitVendor2 = f.bs.켌콂();
        public static readonly string BuffDivine2 = f.bs.켌콌();
        public static readonly string CureVendor1 = f.bs.켌콦();
        public static readonly string ExpertEquipmentRepair = f.bs.켌켟();
        public static readonly string ExpertAccessoryRepair = f.bs.켌켼();
        public static readonly string ThirtyTwoPointCharacter = f.bs.켌콣();
        public static readonly string ChamberReward1 = f.bs.켌켑();
        public static readonly string DraconicVitalityReward = f.bs.켌콇();
        public static readonly string SilverFlameArmory = f.bs.켌켜();
        public static readonly string MeridiaEldritchAccessReward = f.bs.켌켛();
        public static readonly string LargeIngredientsBagReward = f.bs.켌콓();
        public static readonly string YugolothReward1 = f.bs.켌켡();
        public static readonly string YugolothReward2 = f.bs.켌켲();
        public static readonly string NewCharacterHeadStart = f.bs.켌콃();
        /// <summary>
        /// Not being const, these values cannot be switch case labels or attribute arguments;
        /// compare them with == or string.Equals, which are ordinal and case-sensitive by default.
        /// </summary>
        public static readonly string FavoredSoul = f.bs.켌콡();
        public static readonly string CoinLord_FinishingSchool = f.bs.켌콉();
        public static readonly string CannithReward1 = f.bs.켌켸();
        public static readonly string CannithReward2 = f.bs.켌콨();
        public static readonly string CannithReward3 = f.bs.켌콴();
        public static readonly string NewCharacterHeadStart2 = f.bs.켌켵();
        public static readonly string PurpleDragonReward1 = f.bs.켌켇();
        public static readonly string PurpleDragonReward2 = f.bs.켌켚();
        public static readonly string PurpleDragonReward3 = f.bs.켌켯();
        public static readonly string HarperReward1 = f.bs.켌켤();
        public static readonly string HarperReward2 = f.bs.켌켨();
        public static readonly string HarperReward3 = f.bs.켌켘();
        public static readonly string Warlock = f.bs.켌켎();
        public static readonly string FeatherReward1 = f.bs.켌켽();
        public static readonly string FeatherReward2 = f.bs.켌켬();
        public static readonly string FeatherReward3 = f.bs.켌켧();
        public static readonly string FeatherReward4 = f.bs.켌쾁();
        public static readonly string FavorGatekeepersOne = f.bs.켌쾁();
        public static readonly string FavorHarpersTwo = f.bs.켌쾁();
        public static readonly string FavorHarpersOne = f.bs.켌쾁();
        public static readonly string FavorGatekeepersThree = f.bs.켌쾁();
        public static readonly string FavorPdkFour = f.bs.켌쾁();
        public static readonly string FavorPdkTwo = f.bs.켌쾁();
        public static readonly string FavorGatekeepersTwo = f.bs.켌쾁();
        public static readonly string FavorAoaThree = f.bs.켌쾁();
        public static readonly string FavorTwelveFour = f.bs.켌쾁();
        public static readonly string FavorHousePOne = f.bs.켌쾁();
        public static readonly string FavorHouseJThree = f.bs.켌쾁();
        public static readonly string FavorHouseJOne = f.bs.켌쾁();
        public static readonly string FavorHouseDOne = f.bs.켌쾁();
        public static readonly string FavorHouseJTwo = f.bs.켌쾁();
        public static readonly string FavorFreeAgentsFour = f.bs.켌쾁();
        public static readonly string FavorHouseDThree = f.bs.켌쾁();
        public static readonly string FavorHouseDTwo = f.bs.켌쾁();
        public static readonly string MorgraveUniversityReward1 = f.bs.켌쾁();
        public static readonly string MorgraveUniversityReward2 = f.bs.켌쾁();
        public static readonly string MorgraveUniversityReward3 = f.bs.켌쾁();
        public static readonly string MorgraveUniversityReward4 = f.bs.켌콬();
        public static readonly string FavorGatekeepersFour = f.bs.켌쾁();
        public static readonly string FavorMythFour = f.bs.켌켢();
        public static readonly string FavorMythOne = f.bs.켌켋();
        public static readonly string FavorMythThree = f.bs.켌콙();
        public static readonly string FavorMythTwo = f.bs.켌코();
        public static readonly string FavorLamordiaThree = f.bs.켌콈();
        public static readonly string FavorLamordiaOne = f.bs.켌켅();
        public static readonly string FavorLamordiaTwo = f.bs.켌켾();
        public static readonly string FavorLamordiaFour = f.bs.켌콅();
        public static readonly string FavorDemonlordsThree = f.bs.켌콺();
        public static readonly string FavorDemonlordsOne = f.bs.켌켕();
        public static readonly string FavorDemonlordsFour = f.bs.켌콑();
        /// <summary>
        /// No initializer depends on another field, so entries can be added or moved anywhere; only
        /// the order of the f.bs calls changes.
        /// </summary>
        public static readonly string FavorDemonlordsTwo = f.bs.켌켍();
    }
}
