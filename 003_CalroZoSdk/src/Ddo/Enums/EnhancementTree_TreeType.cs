/*
 * Names the enhancement tree categories as sparse uint values: 0 is Undef, then 3, 5, 6, 7 and 9;
 * values 1, 2, 4 and 8 have no member and cast to unnamed values.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587203246)]
    public enum EnhancementTree_TreeType : uint
    {
        [System.ComponentModel.Description("Undef")]
        Undef = 0x0,
        [System.ComponentModel.Description("Epic")]
        Epic = 0x3,
        [System.ComponentModel.Description("Race")]
        Race = 0x5,
        [System.ComponentModel.Description("Class")]
        Class = 0x6,
        [System.ComponentModel.Description("Reaper")]
        Reaper = 0x7,
        [System.ComponentModel.Description("NewEpicDestiny")]
        NewEpicDestiny = 0x9
    }
}
