namespace CalroZo.Sdk.Ddo;

public enum PartyInviteResult
{
    Invited,
    Accepted,
    Declined,
    Expired,
    AlreadyInParty,
    NotOnline,
    Unknown,
    AlreadyInvited,
    InvitedElsewhere,
    PartyFull
}
