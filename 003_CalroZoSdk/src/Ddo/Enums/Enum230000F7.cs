/*
 * Defines a uint-backed set of named result codes, from None at 0 up to Transfer_Unimplemented at
 * 200. Each member has a DescriptionAttribute whose text repeats the member name exactly,
 * underscores included, so a description lookup and ToString give the same text for any named
 * value. The numbers are sparse and prefixes are interleaved, so a uint read from elsewhere may
 * match no member. Such a value still casts without error, prints as its bare number, and makes
 * Enum.IsDefined return false, so a switch over this type needs a default branch.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// The EnumSource attribute attaches the number 587202807 to the type as a whole; it plays no
    /// part in the member values below, which are all given explicitly.
    /// </summary>
    [EnumSource(587202807u)]
    public enum Enum230000F7: uint
    {
        /// <summary>
        /// Zero is named None, so a default or zero-initialised field of this type reads as None
        /// rather than as an unnamed number.
        /// </summary>
        [Description("None")]
        None = 0u,
        /// <summary>
        /// Values jump from 0 to 5 and then to 28, 39, 40 and 57, and the integers in between have
        /// no member; casting 6, for example, yields an unnamed value.
        /// </summary>
        [Description("Unimplemented")]
        Unimplemented = 5u,
        [Description("CannotSendMessage")]
        CannotSendMessage = 28u,
        [Description("Msg_BadMsg")]
        Msg_BadMsg = 39u,
        [Description("Msg_UnpackFailed")]
        Msg_UnpackFailed = 40u,
        [Description("Msg_ResponseFailure")]
        Msg_ResponseFailure = 57u,
        /// <summary>
        /// The Lock_ members take the consecutive run 77 to 81, but Lock_MutexNotTaken sits apart
        /// at 89, after the first Chat_ codes, so a range test of 77 to 81 misses it.
        /// </summary>
        [Description("Lock_Free")]
        Lock_Free = 77u,
        [Description("Lock_Unavailable")]
        Lock_Unavailable = 78u,
        [Description("Lock_Incompatible")]
        Lock_Incompatible = 79u,
        [Description("Lock_TakenByMe")]
        Lock_TakenByMe = 80u,
        [Description("Lock_NotTakenByMe")]
        Lock_NotTakenByMe = 81u,
        [Description("StringCensored")]
        StringCensored = 82u,
        [Description("CensorFailure")]
        CensorFailure = 83u,
        [Description("InvalidCharacterData")]
        InvalidCharacterData = 84u,
        /// <summary>
        /// Chat_ members do not form one block: they start at 85 but are interleaved with Name_
        /// codes at 97, 98, 103, 104, 106 and 110, and Chat_Cooldown_Active appears far later at
        /// 189, so grouping by prefix has to go by name, not by numeric range.
        /// </summary>
        [Description("Chat_NotAvailable")]
        Chat_NotAvailable = 85u,
        [Description("Chat_Unknown")]
        Chat_Unknown = 86u,
        [Description("Chat_Anonymous")]
        Chat_Anonymous = 87u,
        [Description("Chat_Ignored")]
        Chat_Ignored = 88u,
        [Description("Lock_MutexNotTaken")]
        Lock_MutexNotTaken = 89u,
        [Description("Chat_ConnectionFailed")]
        Chat_ConnectionFailed = 94u,
        [Description("Chat_Pending")]
        Chat_Pending = 95u,
        [Description("Name_NEqualCharactersInARow")]
        Name_NEqualCharactersInARow = 97u,
        [Description("Name_ReservedSpecial")]
        Name_ReservedSpecial = 98u,
        [Description("Chat_RoomAlreadyExists")]
        Chat_RoomAlreadyExists = 99u,
        [Description("Chat_NoSuchRoom")]
        Chat_NoSuchRoom = 100u,
        [Description("Chat_AlreadyInRoom")]
        Chat_AlreadyInRoom = 101u,
        [Description("Chat_ExistingIncompatibleRoom")]
        Chat_ExistingIncompatibleRoom = 102u,
        [Description("Name_Reserved")]
        Name_Reserved = 103u,
        [Description("Name_Vulgar")]
        Name_Vulgar = 104u,
        [Description("Chat_NotConnected")]
        Chat_NotConnected = 105u,
        [Description("Name_Gibberish")]
        Name_Gibberish = 106u,
        [Description("Chat_InvitationOnly")]
        Chat_InvitationOnly = 108u,
        [Description("Chat_OperationNotApplicable")]
        Chat_OperationNotApplicable = 109u,
        [Description("Name_OutOfGenre")]
        Name_OutOfGenre = 110u,
        [Description("Chat_CannotEjectMember")]
        Chat_CannotEjectMember = 111u,
        [Description("Chat_OperationIsAlreadyInProgress")]
        Chat_OperationIsAlreadyInProgress = 112u,
        [Description("Chat_AsyncCallTimedOut")]
        Chat_AsyncCallTimedOut = 114u,
        [Description("Chat_OccupantsOnly")]
        Chat_OccupantsOnly = 115u,
        [Description("Chat_AlreadySquelched")]
        Chat_AlreadySquelched = 116u,
        [Description("Chat_NotSquelched")]
        Chat_NotSquelched = 117u,
        [Description("Chat_NotInRoom")]
        Chat_NotInRoom = 118u,
        /// <summary>
        /// ScriptInterrupted at 119 carries no prefix even though it sits among Chat_ values.
        /// </summary>
        [Description("ScriptInterrupted")]
        ScriptInterrupted = 119u,
        [Description("Chat_NoSuchSubscriber")]
        Chat_NoSuchSubscriber = 120u,
        [Description("Chat_CharacterIsAlreadyOnList")]
        Chat_CharacterIsAlreadyOnList = 121u,
        [Description("Chat_CharacterListDoesNotExist")]
        Chat_CharacterListDoesNotExist = 122u,
        [Description("Chat_CharacterAlreadyInUse")]
        Chat_CharacterAlreadyInUse = 123u,
        [Description("Chat_NoSuchCharacter")]
        Chat_NoSuchCharacter = 124u,
        [Description("Chat_CharacterListAlreadyExists")]
        Chat_CharacterListAlreadyExists = 125u,
        [Description("Chat_CharacterIsNotOnList")]
        Chat_CharacterIsNotOnList = 126u,
        /// <summary>
        /// After Chat_CharacterIsNotOnList at 126 the next member is Text_Banned at 145, so 127
        /// through 144 have no name.
        /// </summary>
        [Description("Text_Banned")]
        Text_Banned = 145u,
        [Description("Text_BadCharacters")]
        Text_BadCharacters = 146u,
        [Description("Text_TooLong")]
        Text_TooLong = 147u,
        [Description("Text_TooShort")]
        Text_TooShort = 148u,
        [Description("TokenBillingSystem_InternalError")]
        TokenBillingSystem_InternalError = 149u,
        [Description("TokenBillingSystem_AccountNotFound")]
        TokenBillingSystem_AccountNotFound = 150u,
        [Description("Chat_CannotAddCharacter")]
        Chat_CannotAddCharacter = 151u,
        [Description("Chat_TargetNotConnected")]
        Chat_TargetNotConnected = 152u,
        [Description("Chat_ListTargetIsSelf")]
        Chat_ListTargetIsSelf = 153u,
        [Description("Database_ChangeResourceSetError")]
        Database_ChangeResourceSetError = 154u,
        /// <summary>
        /// Transfer_ codes are spread from 155 to 200 and mixed with Teleport_, Msg_ and Name_
        /// members, for example Transfer_OptionsInvalid at 156, Name_InUse at 157, then
        /// Transfer_ImportError at 183.
        /// </summary>
        [Description("Transfer_Unknown")]
        Transfer_Unknown = 155u,
        [Description("Transfer_OptionsInvalid")]
        Transfer_OptionsInvalid = 156u,
        [Description("Name_InUse")]
        Name_InUse = 157u,
        /// <summary>
        /// Nothing is named from 158 to 173; TSI_Call_Failed at 174 starts the next occupied
        /// stretch, which is gap-free up to 200.
        /// </summary>
        [Description("TSI_Call_Failed")]
        TSI_Call_Failed = 174u,
        [Description("TSI_BadParams")]
        TSI_BadParams = 175u,
        [Description("XServer_InvalidProperty")]
        XServer_InvalidProperty = 176u,
        [Description("XServer_UnsupportedPropertyType")]
        XServer_UnsupportedPropertyType = 177u,
        [Description("XServer_InvalidValue")]
        XServer_InvalidValue = 178u,
        [Description("XServer_CannotSerialize")]
        XServer_CannotSerialize = 179u,
        [Description("XServer_IncorrectPropertyProvider")]
        XServer_IncorrectPropertyProvider = 180u,
        [Description("Teleport_StaleContext")]
        Teleport_StaleContext = 181u,
        [Description("Name_NotAllowed")]
        Name_NotAllowed = 182u,
        [Description("Transfer_ImportError")]
        Transfer_ImportError = 183u,
        [Description("Transfer_SameAccount")]
        Transfer_SameAccount = 184u,
        [Description("Transfer_NoExportSingleton")]
        Transfer_NoExportSingleton = 185u,
        /// <summary>
        /// Msg_ codes are scattered widely, at 39, 40, 57, 186, 190 and 195, so they cannot be
        /// found by a single range check.
        /// </summary>
        [Description("Msg_SpamLimitExceeded")]
        Msg_SpamLimitExceeded = 186u,
        [Description("Transfer_NoRowsRead")]
        Transfer_NoRowsRead = 187u,
        [Description("Teleport_InvalidDestination")]
        Teleport_InvalidDestination = 188u,
        [Description("Chat_Cooldown_Active")]
        Chat_Cooldown_Active = 189u,
        [Description("Msg_InvalidSender")]
        Msg_InvalidSender = 190u,
        [Description("Transfer_NotAPlayer")]
        Transfer_NotAPlayer = 191u,
        [Description("Transfer_ODBCRequestFailed")]
        Transfer_ODBCRequestFailed = 192u,
        [Description("Transfer_MissingOriginalName")]
        Transfer_MissingOriginalName = 193u,
        [Description("Teleport_PlacementFailure")]
        Teleport_PlacementFailure = 194u,
        [Description("Msg_NoRemoteConnection")]
        Msg_NoRemoteConnection = 195u,
        [Description("Transfer_IncompatibleShards")]
        Transfer_IncompatibleShards = 196u,
        [Description("Transfer_FingerRequestFailed")]
        Transfer_FingerRequestFailed = 197u,
        [Description("Transfer_ParseError")]
        Transfer_ParseError = 198u,
        [Description("Transfer_InternalError")]
        Transfer_InternalError = 199u,
        /// <summary>
        /// This is the highest value; it is separate from the general Unimplemented at 5, so a
        /// comparison against one of the two does not match the other.
        /// </summary>
        [Description("Transfer_Unimplemented")]
        Transfer_Unimplemented = 200u,
    }
}
