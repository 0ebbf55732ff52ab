/*
 * Value-type key for a group and id pair, where two keys are equal only when both parts match.
 */
using System;

namespace FenraVex
{
    public struct MessageKey : IEquatable<MessageKey>
    {
        private readonly ushort _group;
        private readonly ushort _id;

        public MessageKey(ushort group, ushort id)
        {
            _group = group;
            _id = id;
        }

        public readonly ushort Group => _group;
        public readonly ushort Id => _id;

        public bool Equals(MessageKey other)
        {
            return Group == other.Group && Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            return obj is MessageKey other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Group goes to the upper 16 bits and Id to the lower, so distinct pairs never share a
            // hash: group 1 and id 3 give 65539.
            return Group << 16 | Id;
        }
    }
}
