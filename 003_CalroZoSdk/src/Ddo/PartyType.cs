namespace CalroZo.Sdk.Ddo;

public enum PartyType
{
    None,
    Party,
    Raid
}
