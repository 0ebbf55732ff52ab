/*
 * Lists the trade currencies as int values, from Platinum at 0 to Favor at 7.
 */
namespace CalroZo.Sdk.Ddo;

public enum TradeCurrency
{
    Platinum,
    Gold,
    Silver,
    Copper,
    Stock,
    Tokens,
    MarksOfDeath,
    Favor
}
