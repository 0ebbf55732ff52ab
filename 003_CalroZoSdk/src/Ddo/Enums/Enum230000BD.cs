/*
 * Names uint codes from Invalid at 0 to WorldBuilder_Startup at 50, with gaps at 1–11, 13–26, 28
 * and 36–40. Several Description strings contain characters that C# identifiers can't hold, so
 * those member names differ from their descriptions. ToString returns the member name, so reading
 * the original text requires the Description attribute.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202749u)]
public enum Enum230000BD : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("PlayerPhysics")]
    PlayerPhysics = 12,
    [Description("Startup")]
    Startup = 27,
    [Description("MissileActivate")]
    MissileActivate = 29,
    [Description("ActiveMovement")]
    ActiveMovement = 30,
    [Description("Movement_ActionKey")]
    Movement_ActionKey = 31,
    [Description("Patrol_Node_Start")]
    Patrol_Node_Start = 32,
    [Description("Patrol_NextPoint_1")]
    Patrol_NextPoint_1 = 33,
    [Description("Jump")]
    Jump = 34,
    /// <summary>
    /// Each of '@', ':', '~', '.' and '*' in the description becomes '_' in the member name. For
    /// example, "Locomotion@Player::~LedgeMount" becomes Locomotion_ + Player + ___ (from ::~) +
    /// LedgeMount.
    /// </summary>
    [Description("Locomotion@Player::~LedgeMount")]
    Locomotion_Player___LedgeMount = 35,
    [Description("Test::SetTestSphereColorCallback")]
    Test__SetTestSphereColorCallback = 41,
    [Description("Test::SetTestSphereColor")]
    Test__SetTestSphereColor = 42,
    [Description("Test::MultiServerTest2")]
    Test__MultiServerTest2 = 43,
    [Description("Test::MultiServerTest")]
    Test__MultiServerTest = 44,
    [Description("Locomotion.Anim@Player::*Wallhang_StrafeRight")]
    Locomotion_Anim_Player___Wallhang_StrafeRight = 45,
    [Description("Locomotion.Anim@Player::*Wallhang_StrafeLeft")]
    Locomotion_Anim_Player___Wallhang_StrafeLeft = 46,
    [Description("Locomotion@Player::~LadderMount")]
    Locomotion_Player___LadderMount = 47,
    [Description("OnPhysicsUpdate")]
    OnPhysicsUpdate = 48,
    [Description("Test::Crash")]
    Test__Crash = 49,
    [Description("WorldBuilder_Startup")]
    WorldBuilder_Startup = 50,
}
