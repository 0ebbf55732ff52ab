/*
 * What the explorer-discovery tracker (ExplorerDiscoveryTracker.cs) and the social-entity tracker (SocialEntityTracker.cs) read: an
 * explorer snapshot with its entries, and the client's social table with its nodes. No file holds
 * more of them than these callers use, so each holds only that. The table node follows the shape of
 * the client's hash entries that PartyMemberStore.cs walks (key at 0, next entry at 8).
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Ddo;

namespace 죛
{
    /// <summary>An explorer snapshot: the quest it belongs to and the entries found so far.</summary>
    internal sealed class 좸
    {
        private readonly uint questDid;
        private readonly List<global::죗.죌> entries;

        public 좸(uint questDid, List<global::죗.죌> entries)
        {
            this.questDid = questDid;
            this.entries = entries ?? new List<global::죗.죌>();
        }

        public uint 죗() => questDid;

        public IReadOnlyList<global::죗.죌> 죮() => entries;
    }

    /// <summary>
    /// A character in the client's social table. Only the character id is read from the table node;
    /// no file holds where the other members sit, so they keep their defaults.
    /// </summary>
    internal sealed class 죢 : IDdoSocialEntity
    {
        private ulong updateId;

        public 죢(IntPtr node)
        {
            줅(node);
        }

        /// <summary>Reads the node again.</summary>
        public unsafe void 줅(IntPtr node)
        {
            CharacterId = ((global::죭.죰*)(void*)node)->죗;
        }

        /// <summary>Marks the entity as seen by the update with this id.</summary>
        public void 죗(ulong id) => updateId = id;

        /// <summary>The id of the last update that saw the entity.</summary>
        public ulong 줅() => updateId;

        public void 죭(bool valid) => Valid = valid;

        public ulong CharacterId { get; private set; }
        public string Name => null;
        public uint Level => 0;
        public bool InParty => false;
        public bool LookingForGroup => false;
        public bool LookingForMore => false;
        public bool Anonymous => false;
        public string PlayerLocation => null;
        public string Gender => null;
        public string Race => null;
        public string Guild => null;
        public uint? PlayerLocationDid => null;
        public uint? LfmQuestDid => null;
        public uint? LfmQuestDifficulty => null;
        public uint? LfmMinLevel => null;
        public uint? LfmMaxLevel => null;
        public string LfmMessage => null;
        public List<IClassInfo> Classes { get; } = new List<IClassInfo>();
        public bool Valid { get; private set; } = true;
    }
}

namespace 죗
{
    /// <summary>One explorer entry of a snapshot: its trigger property id.</summary>
    internal sealed class 죌
    {
        private readonly uint id;

        public 죌(uint id)
        {
            this.id = id;
        }

        public uint 줅() => id;
    }
}

namespace 죭
{
    /// <summary>The social table's header: its bucket array and its bucket count.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죟
    {
        public UIntPtr 줅;
        public uint dsd;
    }

    /// <summary>A node of the social table: the character id, then the next node of the bucket.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죰
    {
        public ulong 죗;
        public IntPtr drm;
    }
}
