/*
 * A property block in client memory as PropertyCollectionReader walks it: the hash table header
 * (the same 24 bytes as 죛.HashTableHeader), and its nodes (laid out as RectangleScanner's Node: id, next, then
 * the descriptor pointer, with the value slot 24 bytes in), and the collection property a reader
 * fills from it.
 */
using System.Runtime.InteropServices;

namespace FenraVex.Network.Native
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeHashTableHeader
    {
        public nint Buckets;
        public nint FirstBucket;
        public uint BucketCount;
        public uint EntryCount;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativePropertyTable
    {
        public NativeHashTableHeader Header;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct NativePropertyNode
    {
        public ulong Id;
        public void* Next;
        public NativePropertyContainer* TypeId;
    }
}

namespace FenraVex.Network.Properties
{
    /// <summary>The properties of a property block read from client memory.</summary>
    internal class NetworkPropertyCollection : global::줐.DataPropertyArray
    {
        public NetworkPropertyCollection() : base(0u, new List<CalroZo.Sdk.Properties.IProperty>())
        {
        }
    }
}
