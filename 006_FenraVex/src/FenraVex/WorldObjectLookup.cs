/*
 * Resolves a group and id through a WorldIndex built from the given world. It returns null when
 * the index lacks the pair, and otherwise the stored value converted by ObjectIdConverter.
 */
using CalroZo.Sdk.Common;

namespace FenraVex
{
    internal sealed class WorldObjectLookup
    {
        private readonly WorldIndex _index;

        public WorldObjectLookup(WorldLibrary world)
        {
            _index = new WorldIndex(world);
        }

        public ulong? Find(ushort group, ushort id)
        {
            if (!_index.Contains(group, id))
                return null;

            return ObjectIdConverter.ToObjectId(_index.Get(group, id));
        }
    }
}
