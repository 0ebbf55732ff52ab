/*
 * Holds one map marker: its kind, map id, item key, entity, location, icon bytes, and active and
 * pinned flags. Each constructor fills a different subset through the setters, and reference
 * fields it does not set stay null. GetLayer finds the LayerAttribute on the EntityKind member named by
 * Kind to get the drawing layer. GetHashCode combines the key, map, position and kind.
 */
namespace CalroZo.Mapster;

using System;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo.Enums;

class MapMarker {
    /// <summary>
    /// Leaves every reference field null and the kind at its default.
    /// </summary>
    public MapMarker() {

    }
    public MapMarker(EntityKind v, ulong mapId, string itemKey, IEntity label) {
        this.SetKind(v);
        this.SetMapId(mapId);
        this.SetItemKey(itemKey);
        this.SetEntity(label);
    }
    public MapMarker(EntityKind v, ulong mapId, string itemKey, IEntity label, ILocation loc) {
        this.SetKind(v);
        this.SetMapId(mapId);
        this.SetItemKey(itemKey);
        this.SetEntity(label);
        this.SetLocation(loc);
    }
    public MapMarker(EntityKind v, ulong mapId, string itemKey, ILocation loc) {
        this.SetKind(v);
        this.SetMapId(mapId);
        this.SetItemKey(itemKey);
        this.SetLocation(loc);
    }
    public MapMarker(EntityKind v, ulong mapId, IEntity label) {
        this.SetKind(v);
        this.SetMapId(mapId);
        this.SetEntity(label);
    }
    public EntityKind Kind() => kind;
    public void SetKind(EntityKind value) { kind = value; }
    private EntityKind kind;
    public ulong MapId() => mapId;
    public void SetMapId(ulong value) { mapId = value; }
    private ulong mapId;
    public string ItemKey() => itemKey;
    public void SetItemKey(string value) { itemKey = value; }
    private string itemKey = null!;
    public IEntity Entity() => entity;
    public void SetEntity(IEntity value) { entity = value; }
    private IEntity entity = null!;
    public ILocation Location() => location;
    public void SetLocation(ILocation value) { location = value; }
    private ILocation location = null!;
    public byte[] IconData() => iconData;
    public void SetIconData(byte[] value) { iconData = value; }
    private byte[] iconData = null!;
    public bool IsActive() => isActive;
    public void SetIsActive(bool value) { isActive = value; }
    private bool isActive;
    public bool IsPinned() => isPinned;
    public void SetIsPinned(bool value) { isPinned = value; }
    private bool isPinned;
    public int GetLayer() {
        System.Type type = typeof(EntityKind);

        // Kind must be a declared member of EntityKind. An undeclared value's ToString is a number that
        // matches no member, and indexing [0] then throws. This lookup uses reflection on every
        // call.
        LayerAttribute[] attr = (LayerAttribute[])type
            .GetMember(this.Kind().ToString())[0]
            .GetCustomAttributes(typeof(LayerAttribute), false);

        int layer = 0;
        // A member with no LayerAttribute is drawn on layer 0.
        if ( attr.Length != 0 ) layer = attr[0].Layer;

        return layer;
    }

    public override int GetHashCode() {
        // A null ItemKey contributes 0 to the hash.
        int result = this.ItemKey()?.GetHashCode() ?? 0;
        result ^= this.MapId().GetHashCode();
        // Position components are mixed in only when a location exists and its Position has a
        // value.
        if ( this.Location()?.Position.HasValue == true ) {
            result ^= this.Location().Position.Value.X.GetHashCode();
            result ^= this.Location().Position.Value.Y.GetHashCode();
            result ^= this.Location().Position.Value.Z.GetHashCode();
        }
        result ^= this.Kind().GetHashCode();
        return result;
    }
}
