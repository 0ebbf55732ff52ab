/*
 * The rest of GameEntity: the two ISimpleEntity members under the names the SDK gives them (the
 * object id, and the linked object as owner), and the read of the description's property table
 * that the vital and selected updates pass to the instance properties.
 */
namespace 죛;

internal partial class GameEntity
{
    public ulong InstanceId => Id;

    public ulong? OwnerId => LinkedId;

    /// <summary>The description's property table; false when the description pointer is null or unreadable.</summary>
    private unsafe bool 줅(out HashTableHeader properties)
    {
        properties = default;
        DescriptionRecord* description = (*_instance).dhq;
        if ((nint)description == 0 || !global::줅.ClientMemory.줅((nint)description, sizeof(DescriptionRecord)))
            return false;
        properties = (*description).줅;
        return true;
    }
}
