/*
 * Serves friend notes from shared state and sends add, set-note and remove requests as native
 * actions. Each request first builds a name payload for the current character; if that fails,
 * nothing is sent and false is returned. The payload is then laid out in one unmanaged buffer: a
 * header with both string lengths, followed by the two strings as null-terminated UTF-16. The
 * buffer's address travels in the command's Payload field.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FenraVex.Ddo;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Ddo.Services;

internal sealed class FriendsProvider : IFriendsProvider
{
    public static readonly FriendsProvider Instance = new();

    public IReadOnlyDictionary<ulong, string> GetNotes()
    {
        return DdoState.Friends.Notes;
    }

    public bool Add(string friend, string note = "")
    {
        if (!NativeDdoActions.TryBuildNamePayload(DdoClient.CurrentCharacterId, friend, note, out var payload))
            return false;

        Write(IpcAction.FriendUpdate, payload, "AddFriend");
        return true;
    }

    public bool SetNote(string friend, string note)
    {
        if (!NativeDdoActions.TryBuildNamePayload(DdoClient.CurrentCharacterId, friend, note, out var payload))
            return false;

        Write(IpcAction.FriendUpdate, payload, "SetFriendNote");
        return true;
    }

    public bool Remove(string friend)
    {
        // Remove uses the overload without a note, so only the name goes into the payload.
        if (!NativeDdoActions.TryBuildNamePayload(DdoClient.CurrentCharacterId, friend, out var payload))
            return false;

        Write(IpcAction.FriendRemove, payload, "RemoveFriend");
        return true;
    }

    private static void Write(IpcAction action, NamePayload payload, string debugOperation)
    {
        nint payloadPointer = BuildTransportBuffer(payload);
        var command = new IpcNativeActionStruct
        {
            Action = action,
            Payload = (ulong)payloadPointer,
        };
        DdoClient.Send(command, debugOperation);
    }

    private static nint BuildTransportBuffer(NamePayload payload)
    {
        int headerSize = Marshal.SizeOf<IpcFriendNativeActionStruct>();
        // Each size includes one char for the terminator: "Bob" takes (3 + 1) * 2 = 8 bytes, and
        // an empty string takes 2.
        int firstUtf16Bytes = (payload.First.Length + 1) * sizeof(char);
        int secondUtf16Bytes = (payload.Second.Length + 1) * sizeof(char);
        nint buffer = Marshal.AllocHGlobal(headerSize + firstUtf16Bytes + secondUtf16Bytes);

        Marshal.StructureToPtr(new IpcFriendNativeActionStruct
        {
            FirstLength = payload.First.Length,
            SecondLength = payload.Second.Length,
        }, buffer, false);
        WriteUtf16(buffer + headerSize, payload.First);
        // The second string starts right after the first string's terminator.
        WriteUtf16(buffer + headerSize + firstUtf16Bytes, payload.Second);
        return buffer;
    }

    private static void WriteUtf16(nint destination, string value)
    {
        // Marshal.Copy is skipped for an empty string, but the terminator is still written, at
        // byte offset Length * 2.
        if (value.Length > 0)
            Marshal.Copy(value.ToCharArray(), 0, destination, value.Length);

        Marshal.WriteInt16(destination, value.Length * sizeof(char), 0);
    }
}
