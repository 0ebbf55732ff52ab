/*
 * Kinds of game data object, each with an integer code, a Description string and, for most, an
 * IdRange of file ids. Enum codes, declaration order and id ranges follow three separate orders,
 * so none can be derived from another. For example, CellMesh is 82 but claims ids 16777216 to
 * 33554431, which lie below those of Scene = 60, starting at 33554432. Description text also
 * differs from member names: Terrain carries "TERRAIN_DESC", so a lookup by name and a lookup by
 * description give different strings.
 */
using System.ComponentModel;
using CalroZo.Sdk.Common;

namespace CalroZo.Sdk.Lotro
{
    public enum ObjectType
    {
        /// <summary>
        /// Zero is the default of an uninitialised ObjectType, so a field that is never set reads
        /// as Undefined rather than as a real kind.
        /// </summary>
        [Description("Undefined")]
        Undefined = 0,

        [Description("LANDBLOCKDATA")]
        [IdRange(2147483648u, 2148532223u)]
        LandblockData = 17,

        [Description("LANDBLOCKINFO")]
        [IdRange(2149580800u, 2150629375u)]
        LandblockInfo = 46,

        [Description("CELLMESH")]
        [IdRange(16777216u, 33554431u)]
        CellMesh = 82,

        [Description("SCENE")]
        [IdRange(33554432u, 50331647u)]
        Scene = 60,

        [Description("SETUP")]
        [IdRange(67108864u, 83886079u)]
        Setup = 11,

        [Description("DBANIMATOR")]
        [IdRange(83886080u, 100663295u)]
        DbAnimator = 15,

        [Description("REGION")]
        [IdRange(251658240u, 268435455u)]
        Region = 79,

        [Description("SCENE_DESC")]
        [IdRange(285212672u, 301989887u)]
        SceneDescription = 74,

        [Description("TERRAIN_DESC")]
        [IdRange(301989888u, 318767103u)]
        Terrain = 28,

        [Description("ENCOUNTER_DESC")]
        [IdRange(335544320u, 352321535u)]
        EncounterDescription = 19,

        [Description("PROPERTY_DESC")]
        [IdRange(402653184u, 419430399u)]
        PropertyDescription = 33,

        [Description("SKY_DESC")]
        [IdRange(352321536u, 369098751u)]
        SkyDescription = 63,

        [Description("WATER_DESC")]
        [IdRange(369098752u, 385875967u)]
        WaterDescription = 23,

        [Description("FOG_DESC")]
        [IdRange(385875968u, 402653183u)]
        FogDescription = 22,

        [Description("DAY_DESC")]
        [IdRange(436207616u, 452984831u)]
        DayDescription = 58,

        /// <summary>
        /// DbProperties ends at 2147483647 and LandblockData starts at 2147483648, so the two
        /// ranges meet at the int.MaxValue boundary; WState ends at 2013265919, just below where
        /// this range starts.
        /// </summary>
        [Description("DBPROPERTIES")]
        [IdRange(2013265920u, 2147483647u)]
        DbProperties = 50,

        [Description("VISUAL_DESC")]
        [IdRange(520093696u, 536870911u)]
        VisualDescription = 43,

        [Description("APPEARANCE")]
        [IdRange(536870912u, 553648127u)]
        Appearance = 78,

        [Description("UI_LAYOUT")]
        [IdRange(570425344u, 587202559u)]
        UiLayout = 40,

        /// <summary>
        /// String tables span 33554432 ids, twice the common 16777216, and end at 654311423, just
        /// before RenderImposterTable begins.
        /// </summary>
        [Description("STRING_TABLE")]
        [IdRange(620756992u, 654311423u)]
        StringTable = 32,

        [Description("ENUM_MAPPER")]
        [IdRange(587202560u, 603979775u)]
        EnumMapper = 77,

        [Description("DID_MAPPER")]
        [IdRange(671088640u, 687865855u)]
        DidMapper = 73,

        [Description("SOUNDINFO")]
        [IdRange(704643072u, 721420287u)]
        SoundInfo = 18,

        [Description("RENDERMATERIAL")]
        [IdRange(721420288u, 738197503u)]
        RenderMaterial = 81,

        [Description("MATERIALMODIFIER")]
        [IdRange(805306368u, 822083583u)]
        MaterialModifier = 31,

        [Description("MATERIALINSTANCE")]
        [IdRange(822083584u, 838860799u)]
        MaterialInstance = 54,

        /// <summary>
        /// LBO and HKX carry only a Description and no IdRange, so these two kinds have no id span
        /// in this table.
        /// </summary>
        [Description("LBO")]
        LBO = 7,

        [Description("RENDERSURFACE")]
        [IdRange(1090519040u, 1107296255u)]
        RenderSurface = 5,

        [Description("RENDERTEXTURE")]
        [IdRange(1073741824u, 1090519039u)]
        RenderTexture = 10,

        /// <summary>
        /// Font covers only 4096 ids, 1107296256 to 1107300351, a narrow slice that starts right
        /// after RenderSurface ends at 1107296255.
        /// </summary>
        [Description("FONT")]
        [IdRange(1107296256u, 1107300351u)]
        Font = 76,

        [Description("KEYMAP")]
        [IdRange(486539264u, 503316479u)]
        KeyMap = 44,

        [Description("MASTER_PROPERTY")]
        [IdRange(872415232u, 889192447u)]
        MasterProperty = 37,

        [Description("GAME_TIME")]
        [IdRange(889192448u, 905969663u)]
        GameTime = 2,

        /// <summary>
        /// Several kinds sit on single ids near 234881024: SegmentTable at 234881026, FileToIdTable
        /// at 234881027 and PlacesTable at 234881028, with MapnoteDescription starting at
        /// 234881030.
        /// </summary>
        [Description("FILE2ID_TABLE")]
        [IdRange(234881027u, 234881027u)]
        FileToIdTable = 75,

        [Description("PSDESC")]
        [IdRange(956301312u, 973078527u)]
        PSDescription = 30,

        [Description("ENTITYDESC")]
        [IdRange(1191182336u, 1207959551u)]
        EntityDescription = 57,

        [Description("ENTITYGROUP")]
        [IdRange(1174405120u, 1191182335u)]
        EntityGroup = 26,

        [Description("UI_SCENE")]
        [IdRange(553648128u, 570425343u)]
        UiScene = 67,

        [Description("ACTIONMAP")]
        [IdRange(1358954496u, 1375731711u)]
        ActionMap = 36,

        [Description("WSTATE")]
        [IdRange(1879048192u, 2013265919u)]
        WState = 69,

        [Description("CONTENTDB")]
        [IdRange(1392508928u, 1409286143u)]
        ContentDb = 71,

        [Description("SCRIPTTABLE")]
        [IdRange(117440512u, 134217727u)]
        ScriptTable = 42,

        [Description("TABOO_TABLE")]
        [IdRange(247126613u, 247126613u)]
        TabooTable = 34,

        [Description("WLIB")]
        [IdRange(1442840576u, 1459617791u)]
        Wlib = 62,

        [Description("PLACES_TABLE")]
        [IdRange(234881028u, 234881028u)]
        PlacesTable = 25,

        /// <summary>
        /// StringState covers just two ids, 1476395008 and 1476395009, if both bounds count.
        /// </summary>
        [Description("STRING_STATE")]
        [IdRange(1476395008u, 1476395009u)]
        StringState = 70,

        [Description("MAPNOTE_DESC")]
        [IdRange(234881030u, 234946559u)]
        MapnoteDescription = 68,

        [Description("CAMERASTATE")]
        [IdRange(134217728u, 150994943u)]
        CameraState = 13,

        [Description("SCRIPTLET")]
        [IdRange(201326592u, 218103807u)]
        Scriptlet = 21,

        [Description("SOUND")]
        [IdRange(167772160u, 184549375u)]
        Sound = 64,

        [Description("RENDER_MESH")]
        [IdRange(100663296u, 117440511u)]
        RenderMesh = 56,

        [Description("PHYSICS_MESH")]
        [IdRange(1711276032u, 1728053247u)]
        PhysicsMesh = 14,

        [Description("SCRIPTCHANNELS")]
        [IdRange(1124077568u, 1140850687u)]
        ScriptChannels = 80,

        [Description("RENDER_LOD_CLASSES")]
        [IdRange(838860800u, 855638015u)]
        RenderLodClasses = 59,

        [Description("FARVIEWENTITIES")]
        [IdRange(235929601u, 235929601u)]
        FarViewEntities = 24,

        /// <summary>
        /// The bounds 235929616 and 235929648 give 33 ids if both count; they lie close to the
        /// single-id FarViewEntities, StringTokenMapper and FallbackMapperTable entries.
        /// </summary>
        [Description("MONITOREDPROPERTIES")]
        [IdRange(235929616u, 235929648u)]
        MonitoredProperties = 6,

        [Description("NAME_FILTER_TABLE")]
        [IdRange(236978176u, 236978207u)]
        NameFilterTable = 20,

        /// <summary>
        /// Movie ends at 234881023, just below the band of single-id kinds that starts at
        /// 234881026.
        /// </summary>
        [Description("MOVIE")]
        [IdRange(218103808u, 234881023u)]
        Movie = 8,

        [Description("LANDBLOCKBLOCKMAP")]
        [IdRange(2148532224u, 2149580799u)]
        LandblockBlockMap = 47,

        [Description("IMAGE_COMPOSITOR")]
        [IdRange(855638016u, 872415231u)]
        ImageCompositor = 38,

        [Description("TERRAIN_TYPE_TABLE")]
        [IdRange(419430400u, 436207615u)]
        TerrainTypeTable = 53,

        [Description("LAND_BLOCK_TERRAIN_LIST")]
        [IdRange(603979776u, 620756991u)]
        LandblockTerrainList = 49,

        /// <summary>
        /// CompressionDictionary starts at 234946560, one past the end of MapnoteDescription at
        /// 234946559.
        /// </summary>
        [Description("COMPRESSION_DICTIONARY")]
        [IdRange(234946560u, 235012095u)]
        CompressionDictionary = 1,

        [Description("QUEST_MAPNOTE_DESC")]
        [IdRange(239075328u, 240123903u)]
        QuestMapnoteDescription = 45,

        [Description("RENDER_IMPOSTER_TABLE")]
        [IdRange(654311424u, 671088639u)]
        RenderImposterTable = 48,

        /// <summary>
        /// No member claims ids 2150629376 through 2151677951, the gap between LandblockInfo and
        /// LandblockProperties.
        /// </summary>
        [Description("DISTANT_LANDSCAPE_SECTOR")]
        [IdRange(2152726528u, 2153775103u)]
        DistantLandscapeSector = 65,

        [Description("STRING_TOKEN_MAPPER")]
        [IdRange(235929603u, 235929603u)]
        StringTokenMapper = 61,

        /// <summary>
        /// KynMap and KynGraph use codes 99 and 100, above every other real kind, while Unknown
        /// stays at 255. KynGraph spans 268435456 ids, the widest range here.
        /// </summary>
        [Description("KYNLANDBLOCK")]
        [IdRange(2153775104u, 2154823679u)]
        KynMap = 99,

        [Description("KYNPATHDATA")]
        [IdRange(2415919104u, 2684354559u)]
        KynGraph = 100,

        [Description("SEGMENT_TABLE")]
        [IdRange(234881026u, 234881026u)]
        SegmentTable = 29,

        [Description("LANDBLOCKPROPERTIES")]
        [IdRange(2151677952u, 2152726527u)]
        LandblockProperties = 41,

        [Description("FALLBACK_MAPPER_TABLE")]
        [IdRange(235929609u, 235929609u)]
        FallbackMapperTable = 88,

        [Description("FORKPSDESC")]
        [IdRange(1140850688u, 1157627903u)]
        ForkPSDescription = 86,

        [Description("HKX")]
        HKX = 89,

        /// <summary>
        /// ComputeShader spans 1048576 ids, 754974720 to 756023295, far narrower than the common
        /// 16777216.
        /// </summary>
        [Description("COMPUTESHADER")]
        [IdRange(754974720u, 756023295u)]
        ComputeShader = 98,

        /// <summary>
        /// Unknown = 255 is the largest code, so every ObjectType value fits in a byte wherever
        /// callers store it that way.
        /// </summary>
        [Description("Unknown")]
        Unknown = 255
    }
}
