/*
 * Maps a numeric message type to the Type declared by a BindingTypeAttribute on the matching
 * PacketType enum member. It reads that attribute by reflection and caches each found result in a
 * static dictionary under a lock.
 */
using System;
using System.Collections.Generic;

namespace FenraVex
{
    internal class BindingTypeAttribute : Attribute
    {
        /// <summary>
        /// Holds only successful lookups, so a message type with no declared binding goes through
        /// reflection again on each call.
        /// </summary>
        private static Dictionary<ushort, Type> _cache = new Dictionary<ushort, Type>();
        private static object _cacheLock = new object();

        public BindingTypeAttribute(Type bindingType)
        {
            BindingType = bindingType;
        }

        public Type BindingType { get; set; }

        /// <summary>Returns the type bound to the given message type, or null when none is declared.</summary>
        public static Type GetBindingType(ushort messageType)
        {
            lock (_cacheLock)
            {
                if (_cache.ContainsKey(messageType))
                    return _cache[messageType];

                // Guards the GetMember(name)[0] call below, because a value outside the enum has
                // no named member to index.
                if (Enum.IsDefined(typeof(PacketType), messageType))
                {
                    string name = ((PacketType)messageType).ToString();
                    object[] attributes = typeof(PacketType).GetMember(name)[0].GetCustomAttributes(typeof(BindingTypeAttribute), false);
                    if (attributes.Length != 0)
                    {
                        Type bindingType = ((BindingTypeAttribute)attributes[0]).BindingType;
                        _cache.Add(messageType, bindingType);
                        return bindingType;
                    }
                }
            }
            return null;
        }
    }
}
