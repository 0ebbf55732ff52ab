/*
 * Results of a daily dice roll; the default value, zero, is NotRequested.
 */
namespace CalroZo.Sdk.Ddo;

public enum DailyDiceRollResult
{
    NotRequested = 0,

    Sent,

    Unavailable,

    NotFree,

    CannotAfford,

    FreeRollUsed,

    UnknownTable
}
