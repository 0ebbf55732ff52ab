/*
 * Names a raid team choice, with Random as the default 0 ahead of Red and Blue.
 */
namespace CalroZo.Sdk.Ddo;

public enum RaidTeam
{
    Random,
    Red,
    Blue
}
