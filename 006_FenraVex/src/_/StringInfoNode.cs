/*
 * Mirrors a node in live client memory as a tree. Each refresh copies the node's header, fills
 * this node's view from it and settles the var type. It then walks the bucket table, creating or
 * updating one child per linked entry, and hands the children's views to this node's view.
 * Children are cached by entry address, so later refreshes reuse the same objects and drop only
 * those whose 죮() value falls below this node's.
 */
using System;
using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

namespace 죮;

internal unsafe class StringInfoNode : global::줐.PropertyHandler<global::줐.StringInfoView>
{
    private const int ShortHeaderSize = 24;
    private const int MaxBuckets = 64;
    private const int MaxStringLength = 32768;

    private const StringInfoRendering_VarType LiteralVarType = (StringInfoRendering_VarType)1;
    private const StringInfoRendering_VarType UnresolvedVarType = (StringInfoRendering_VarType)2;
    private const StringInfoRendering_VarType TableVarType = (StringInfoRendering_VarType)3;
    private const StringInfoRendering_VarType DeferredVarType = (StringInfoRendering_VarType)4;

    private global::죛.좱* node;
    private int depth;
    private Dictionary<long, StringInfoNode> children = new();
    private readonly List<long> staleKeys = new();

    /// <summary>
    /// node stays null when reading the payload fails; a later refresh retries through 죗() whenever
    /// that returns non-null.
    /// </summary>
    public StringInfoNode(global::죭.죵* header, global::죭.죞* payload) : base(header, payload)
    {
        if (global::줅.좿.줅<global::죭.죞>((void*)payload, out global::죭.죞 payloadValue))
            node = (global::죛.좱*)payloadValue.줅;
        this.줐().줅(global::죛.GameEntity.GetCurrent());
    }

    /// <summary>
    /// Used for children, which have no header; the level taken from the entry goes to the view.
    /// </summary>
    public StringInfoNode(global::죭.죞* payload, int level) : base(null, payload)
    {
        this.줐().줅(level);
        this.줐().줅(global::죛.GameEntity.GetCurrent());
    }

    protected override void 줅()
    {
        if (this.죗() != null)
        {
            if (!global::줅.좿.줅<global::죭.죞>((void*)this.죗(), out global::죭.죞 payloadValue))
                return;
            node = (global::죛.좱*)payloadValue.줅;
        }
        if (node == null)
            return;

        // The layout check decides how many bytes are copied: the full struct when extended,
        // otherwise only the first 24.
        bool extended = IsExtendedLayout();
        global::죛.좱 info = default;
        if (!global::줅.좿.줅((void*)node, (void*)&info, extended ? sizeof(global::죛.좱) : ShortHeaderSize))
            return;
        this.줐().csb.dth = info.dme;
        this.줐().줅((StringInfoRendering_VarType)info.줅);
        if (extended)
        {
            this.줐().죗((uint?)info.dmh);
            this.줐().줅((uint?)info.dmg);
        }
        else
        {
            // The short layout carries no dmh or dmg, so both are reported as 0.
            this.줐().죗((uint?)0U);
            this.줐().줅((uint?)0U);
        }

        // A string is only attempted in the extended layout.
        bool hasString = extended && TryReadString(in info);
        // Deferred and unresolved types are settled here. A nonzero dmh makes the node a table, a
        // readable string makes it a literal, and otherwise the refresh stops before touching the
        // children.
        if (this.줐().죮() == DeferredVarType || this.줐().죮() == UnresolvedVarType)
        {
            if (extended && info.dmh != 0U)
                this.줐().줅(TableVarType);
            else if (hasString)
                this.줐().줅(LiteralVarType);
            else
                return;
        }

        uint bucketWidth = info.dmi.dhy;
        // The table is walked only for a bucket width of 1 to 8, at most 64 buckets and a nonzero
        // dhw. The end is dhv plus 8 bytes per bucket, so dhv 0x1000 with 4 buckets gives 0x1020,
        // while stepping starts at dhw in 8-byte slots.
        if (bucketWidth > 0U && bucketWidth <= 8U && info.dmi.dhx <= MaxBuckets && info.dmi.dhw > 0)
        {
            long end = info.dmi.dhv + 8U * info.dmi.dhx;
            for (nint bucket = info.dmi.dhw; bucket < end; bucket += 8)
            {
                if (bucket != 0)
                {
                    if (!global::줅.좿.줅<nint>((void*)bucket, out nint link))
                        break;
                    int hops = 0;
                    // At most eight entries per bucket chain are followed, and a failed read ends
                    // the chain early.
                    while (link != IntPtr.Zero && hops++ < 8)
                    {
                        if (!global::줅.좿.줅<global::죛.좳>((void*)link, out global::죛.좳 entry))
                            break;
                        long key = link;
                        int childLevel = entry.줅;
                        // The child payload sits 16 bytes past the entry, and the entry's address
                        // is the cache key.
                        global::죭.죞* childPayload = (global::죭.죞*)(link + 16);
                        if (!children.ContainsKey(key))
                        {
                            children.Add(key, new StringInfoNode(childPayload, childLevel));
                            children[key].depth = depth + 1;
                        }

                        children[key].줅(this.죮());
                        link = (nint)entry.dli;
                    }
                }
            }
        }

        // Keys are gathered first and removed afterward, and staleKeys is reused across refreshes.
        staleKeys.Clear();
        foreach (KeyValuePair<long, StringInfoNode> keyValuePair in children)
            if (keyValuePair.Value.죮() < this.죮())
                staleKeys.Add(keyValuePair.Key);
        for (int i = 0; i < staleKeys.Count; ++i)
            children.Remove(staleKeys[i]);
        List<global::줐.StringInfoView> childViews = new(children.Count);
        foreach (StringInfoNode child in children.Values)
            childViews.Add(child.줐());
        this.줐().줅(childViews);
    }

    private bool TryReadString(in global::죛.좱 info)
    {
        // Only attempted when dmh is 0 and dmj is nonzero. The length is an int stored 4 bytes
        // before dmj and must lie between 1 and 32768.
        if (info.dmh != 0U || info.dmj == 0)
            return false;
        if (!global::줅.좿.줅<int>((void*)(info.dmj - 4), out int length))
            return false;
        if (length <= 0 || length > MaxStringLength)
            return false;
        // Length counts two-byte units, so a length of 5 needs 10 bytes. The buffer is reallocated
        // only when that size changes, and it never exceeds 65536 bytes.
        int size = length * 2;
        if (this.줐().cse.Length != size)
            this.줐().cse = new byte[size];
        return global::줅.좿.줅((void*)info.dmj, this.줐().cse, size);
    }

    private bool IsExtendedLayout()
    {
        // The uint32 just before node must have 187 in its top byte, and bits 8 to 15 give the
        // version; 255, or 8 and above, means extended. A marker of 0xBB000800 gives version 8, so
        // extended, while 0xBB000700 gives 7, so short.
        if (!global::줅.좿.줅<uint>((void*)((byte*)node - 4), out uint marker) || marker >> 24 != 187U)
            return false;
        uint version = marker >> 8 & (uint)byte.MaxValue;
        return version == (uint)byte.MaxValue || version >= 8U;
    }
}
