/*
 * What the player-location share reads from the host under its short names: the current
 * character id (the Ddo layer's DdoClient), an entity by id (the game data provider the host hands
 * plugins), and the release of this client's slot when its character leaves.
 */
using CalroZo.Sdk;

namespace QuavadorDungeoneeringHelper.Providers;

internal static class 죩
{
    public static ulong 죺() => FenraVex.Ddo.Game.DdoClient.CurrentCharacterId;
}

internal static class 죋
{
    /// <summary>
    /// The entity if the provider has it at hand, else null (the caller asks again on its next
    /// update). It never waits: the provider answers on the game thread this may run on.
    /// </summary>
    public static IEntity 죗(ulong objectId)
    {
        var lookup = FenraVex.Core.Program.Current?.GameData?.GetEntityAsync(objectId);
        return lookup != null && lookup.IsCompletedSuccessfully ? lookup.Result : null;
    }
}

internal static partial class LocationTracking
{
    /// <summary>Frees the slot this client wrote for its last character, so others stop seeing it.</summary>
    private static unsafe void 죮()
    {
        if (_buffer == null || _index < 0 || !_Mutex!.WaitOne(50))
            return;

        try
        {
            Slot* slot = _GetSlot(_index);
            if (slot->ObjectId == _lastSelfObjectId)
                *slot = default;
            _index = -1;
        }
        finally
        {
            _Mutex.ReleaseMutex();
        }
    }
}
