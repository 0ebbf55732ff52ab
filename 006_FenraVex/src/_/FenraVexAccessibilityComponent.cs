/*
 * EntityIdMessage reads one ulong through reader.awg into entityId, which GetEntityId returns.
 * EntityClearedMessage has an empty 죗 and carries no data.
 */
namespace 좷;

[줅.줒(2619, 2, 4953171053234684798, false, global::줅.죷.죮)]
internal sealed class EntityIdMessage : 줐.줁
{
    public ulong GetEntityId()
    {
        return entityId;
    }

    private void SetEntityId(ulong entityId)
    {
        this.entityId = entityId;
    }

    public override void 죗(죗.줅 reader)
    {
        ulong entityId;
        reader.awg(out entityId);

        SetEntityId(entityId);
    }

    private ulong entityId;
}

[줅.줒(2619, 3, 1469598103934665603, true, global::줅.죷.죮)]
internal sealed class EntityClearedMessage : 줐.줁
{
    public override void 죗(죗.줅 reader)
    {
    }
}
