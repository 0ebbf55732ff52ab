/*
 * Tells whether a group is a party or a raid; None and Undefined share 0.
 */
namespace CalroZo.Sdk.Ddo;

public enum PartyType
{
    None,
    Undefined = None,
    Party,
    Raid
}
