/*
 * Names the kinds of entity as uint values, with 0 as Invalid and the rest spread from 0x1 to 0x1E
 * with gaps. Each Description string is the member name unchanged, so reading the attribute gives
 * the same text as ToString. Code that switches over these values needs a default branch for the
 * unnamed values inside the range.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587202614)]
    public enum EntityType : uint
    {
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0x0,
        [System.ComponentModel.Description("Physics")]
        Physics = 0x1,
        [System.ComponentModel.Description("Weenie")]
        Weenie = 0x2,
        [System.ComponentModel.Description("EntityGroup")]
        EntityGroup = 0x3,
        [System.ComponentModel.Description("Cell")]
        Cell = 0x4,
        [System.ComponentModel.Description("Camera")]
        Camera = 0x5,
        [System.ComponentModel.Description("Light")]
        Light = 0x6,
        [System.ComponentModel.Description("Landblock")]
        Landblock = 0x7,
        /// <summary>
        /// Values 0x8, 0xA and 0xB are skipped around Link, so a raw value of 8, 10 or 11 casts to
        /// an unnamed EntityType.
        /// </summary>
        [System.ComponentModel.Description("Link")]
        Link = 0x9,
        [System.ComponentModel.Description("UIScene")]
        UIScene = 0xC,
        [System.ComponentModel.Description("DBObj")]
        DBObj = 0xD,
        [System.ComponentModel.Description("Particle")]
        Particle = 0xE,
        [System.ComponentModel.Description("Script")]
        Script = 0xF,
        [System.ComponentModel.Description("SceneFile")]
        SceneFile = 0x10,
        [System.ComponentModel.Description("LinkDesc")]
        LinkDesc = 0x11,
        [System.ComponentModel.Description("TeleportDestination")]
        TeleportDestination = 0x12,
        /// <summary>
        /// Value 0x13 is also skipped, between TeleportDestination at 0x12 and PatrolPoint at 0x14.
        /// </summary>
        [System.ComponentModel.Description("PatrolPoint")]
        PatrolPoint = 0x14,
        [System.ComponentModel.Description("Scriptlet")]
        Scriptlet = 0x15,
        [System.ComponentModel.Description("GeneratorPoint")]
        GeneratorPoint = 0x16,
        [System.ComponentModel.Description("Decal")]
        Decal = 0x17,
        [System.ComponentModel.Description("Export")]
        Export = 0x18,
        [System.ComponentModel.Description("PathHint")]
        PathHint = 0x19,
        [System.ComponentModel.Description("PathBlock")]
        PathBlock = 0x1A,
        [System.ComponentModel.Description("KynMapSeedPoint")]
        KynMapSeedPoint = 0x1B,
        [System.ComponentModel.Description("SegmentNode")]
        SegmentNode = 0x1C,
        [System.ComponentModel.Description("LBIOnly")]
        LBIOnly = 0x1D,
        /// <summary>
        /// WorldBuilderOnly at 0x1E is the highest member, so any raw value above 30 lies outside
        /// the named set.
        /// </summary>
        [System.ComponentModel.Description("WorldBuilderOnly")]
        WorldBuilderOnly = 0x1E
    }
}
