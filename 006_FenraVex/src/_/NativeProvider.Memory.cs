/*
 * The rest of NativeProvider: the game data requests RegisterProviders builds, and the client's
 * memory as the host reads it. NativeProvider reads the client through DdoClient.Memory, the one
 * seam the Ddo layer reads too; in the client that memory is NativeProvider itself, whose pointer
 * readers (ReadCurrentCharacterId, ReadSelectedObjectId, ReadMapInfo, ReadServerTimestamp,
 * ReadCameraView, the volume properties 좟), the object table (죋) and the session (죸) answer it.
 * The game-client stand-in hands in its world and memory files instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using FenraVex.Ddo.Services;

namespace 줅;

internal partial class NativeProvider : IDdoClientMemory
{
    private static global::죮.EntityRosterRequest ans;
    private static global::죮.EntitySimpleRosterRequest ant;
    private static global::죮.EntityIdsRequest anu;
    private static global::죮.EntityTargetedRequest anv;
    private static global::죮.CharacterBuildsRequest anw;
    private static global::죮.SocialEntitiesRequest anx;
    private static global::죮.ServerPropertiesRequest any;
    private static global::죮.SubscriptionPropertiesRequest anz;
    private static global::죮.MapInfoRequest aoa;

    /// <summary>The client's memory as the game side handed it in.</summary>
    private static IDdoClientMemory Memory => DdoClient.Memory;

    ulong IDdoClientMemory.ReadCurrentCharacterId() => ReadCurrentCharacterId();

    ulong IDdoClientMemory.ReadSelectedObjectId() => ReadSelectedObjectId();

    IMapInfo IDdoClientMemory.ReadMapInfo() => ReadMapInfo();

    double IDdoClientMemory.ReadServerTimestamp() => ReadServerTimestamp();

    string IDdoClientMemory.ReadServerName() => ClientSession.줅();

    IPropertyCollection IDdoClientMemory.ReadServerProperties() => VolumeReader.줅();

    string IDdoClientMemory.ReadSubscriptionKey() => ClientSession.죗();

    CameraView IDdoClientMemory.ReadCameraView() => ReadCameraView();

    IEntity IDdoClientMemory.ReadEntity(ulong id) => EntityRegistry.죗(id);

    IEntity IDdoClientMemory.FindEntity(ulong id) => EntityRegistry.줅(id);

    void IDdoClientMemory.RefreshEntities(bool full) => EntityRegistry.줅(full);

    IReadOnlyList<IEntity> IDdoClientMemory.Entities => EntityRegistry.죛();

    /// <summary>The object table's entities as the Ddo layer's headers: id, owner and instance properties.</summary>
    IReadOnlyList<NativeEntity> IDdoClientMemory.ReadEntityHeaders() =>
        EntityRegistry.죛().Select(entity => new NativeEntity { Id = entity.Id, OwnerId = entity.OwnerId ?? 0ul, Properties = entity.InstanceProperties }).ToList();

    ILocation IDdoClientMemory.ReadLocation() => EntityRegistry.줅(ReadCurrentCharacterId())?.Location;

    /// <summary>Into the character's entity (the object table's 죑); nothing is written when the table holds no character.</summary>
    void IDdoClientMemory.WriteHeading(System.Numerics.Quaternion heading)
    {
        global::죛.GameEntity character = EntityRegistry.줅(ReadCurrentCharacterId());
        if (character != null)
            character.Rotation = heading;
    }

    /// <summary>The slot is the item's Container_Slot, for an item its owner holds.</summary>
    uint IDdoClientMemory.FindItemSlot(ulong owner, ulong item)
    {
        global::죛.GameEntity entity = EntityRegistry.죗(item);
        return entity != null && entity.OwnerId == owner ? (uint)(entity.GetBitFieldProperty(1991u)?.RawValue ?? 0L) : 0u;
    }

    // No file holds where the client keeps its symbols, party, friend notes and guild, the open trade,
    // its UI windows or the movement flags, so these reads find nothing and the movement write is not
    // made.
    global::죭.좙? IDdoClientMemory.ReadUiWindow(uint elementId) => null;

    nint IDdoClientMemory.ResolveSymbol(uint symbol) => IntPtr.Zero;

    NativeParty IDdoClientMemory.ReadParty() => null;

    NativeSocial IDdoClientMemory.ReadSocial() => null;

    TradeSnapshot IDdoClientMemory.ReadTrade(ulong characterId, ulong partnerId) => null;

    MovementFlags IDdoClientMemory.ReadMovement() => MovementFlags.None;

    void IDdoClientMemory.WriteMovement(MovementFlags flags)
    {
    }
}
