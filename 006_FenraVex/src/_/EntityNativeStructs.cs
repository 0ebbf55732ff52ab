/*
 * Client-memory records the entity and character-cache readers follow. No file shows their offsets,
 * so each declares only the fields its readers use, in the order they are read.
 */
using System.Runtime.InteropServices;

namespace 죛
{
    /// <summary>An object in the client's object table: its id, physics, linked-object and description pointers.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct ClientObject
    {
        public ulong dhr;
        public 죹* 줅;
        public LinkedObject* dhp;
        public DescriptionRecord* dhq;
    }

    /// <summary>The object an entity is linked to (its owner): that object's id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct LinkedObject
    {
        public ulong 줅;
    }

    /// <summary>The weenie record a description points to: the weenie (data) id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct WeenieRecord
    {
        public uint 줅;
    }

    /// <summary>The character cache: the pointer to its table holder.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct CharacterCache
    {
        public CharacterCacheHolder* dhe;
    }

    /// <summary>The holder of the character cache's hash table.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CharacterCacheHolder
    {
        public HashTableHeader 줅;
    }

    /// <summary>A node of the character cache's hash table: the character id, the next node, the cached item.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct CharacterCacheNode
    {
        public ulong 줅;
        public CharacterCacheNode* dhb;
        public CachedCharacter* dhc;
    }

    /// <summary>A cached character: its index (data id) and its build-data property table.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CachedCharacter
    {
        public uint dhf;
        public HashTableHeader 죗;
    }
}
