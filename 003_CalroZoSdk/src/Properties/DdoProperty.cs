/*
 * DDO property ids by name. [PropertyValueSource] on a member names the enum its value takes
 * (PropertyValueSourceAttribute.GetEnumTypeForPropertyId).
 * The game's own id list is not in this repository: it holds the members the host and plugins
 * name, and the numbers are stand-in ids (the hand-made game folder defines its properties under
 * them).
 */
namespace CalroZo.Sdk.Enums;

public enum DdoProperty : uint
{
    MainHandWeaponDamageNumberDice = 0x10000001,
    MainHandWeaponDamageNumberSides = 0x10000002,
    MainHandWeaponDamageNumberConstant = 0x10000003,
    OffHandWeaponDamageNumberDice = 0x10000004,
    OffHandWeaponDamageNumberSides = 0x10000005,
    OffHandWeaponDamageNumberConstant = 0x10000006,
    PropObjectCompassTargetRectX = 0x10000007,
    PropObjectCompassTargetRectTopLeftY = 0x10000008,
    PropObjectCompassTargetRectWidth = 0x10000009,
    PropObjectCompassTargetRectHeight = 0x1000000A,
}
