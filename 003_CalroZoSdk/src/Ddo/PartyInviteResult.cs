/*
 * Lists the outcomes of a party invite as int values counting up from 0.
 */
namespace CalroZo.Sdk.Ddo;

public enum PartyInviteResult
{
    Invited,
    /// <summary>
    /// Sent, AlreadyInGroup and Offline are aliases sharing the value above them, so turning a
    /// value back into a name may give either.
    /// </summary>
    Sent = Invited,
    Accepted,
    Declined,
    Expired,
    AlreadyInParty,
    AlreadyInGroup = AlreadyInParty,
    NotOnline,
    Offline = NotOnline,
    Unknown,
    AlreadyInvited,
    InvitedElsewhere,
    PartyFull,
    Busy,
    Pending,
    CannotInvite
}
