/*
 * Walks the client's character hash table in process memory and builds a list of ICharacter
 * objects, each with its build-data properties and a display name taken from them. Before any
 * pointer is read, it is passed with the size to be read to ClientMemory.줅. A false result before
 * the table is reached returns an empty list. Inside the table it skips a bucket or entry, or ends
 * one chain.
 */
using System;
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Enums;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Ddo.Apis;
using 죮;
using Native = 죛;

namespace 줅;

internal class CharacterCacheReader
{
    /// <summary> 게임 메모리의 캐릭터 테이블을 읽어 빌드 데이터가 붙은 캐릭터 목록을 만든다. </summary>
    public static unsafe List<ICharacter> ReadCharacters()
    {
        // A null hub or a zero 줈 pointer gives an empty list instead of an exception.
        if (ClientHub.죮() == null || ClientHub.죮().줈 == UIntPtr.Zero)
            return new List<ICharacter>();

        nint heapAddress = ClientMemory.죛((nint)ClientHub.죮().줈);
        if (heapAddress == nint.Zero || !ClientMemory.줅(heapAddress, sizeof(Native.CharacterCache)))
            return new List<ICharacter>();

        Native.CharacterCache* heap = (Native.CharacterCache*)heapAddress;
        if (heap->dhe == null || !ClientMemory.줅((nint)heap->dhe, sizeof(Native.CharacterCacheHolder)))
            return new List<ICharacter>();

        var table = heap->dhe->줅;
        var characters = new List<ICharacter>((int)table.dhy);
        // The end bound is dhv plus 8 bytes per dhx slot, while the scan starts at dhw. For
        // example, dhv 0x1000 and dhx 4 give an end of 0x1020.
        long end = table.dhv + 8u * table.dhx;

        for (nint bucket = table.dhw; bucket < end; bucket += 8)
        {
            if (!ClientMemory.줅(bucket, sizeof(Native.CharacterCacheNode*)))
                continue;

            // Follows each bucket's chain through dhb until it reaches null.
            for (Native.CharacterCacheNode* hash = *(Native.CharacterCacheNode**)bucket; hash != null; hash = hash->dhb)
            {
                // A node that fails the check ends only this chain, since its next pointer cannot
                // be read. The next bucket is still scanned.
                if (!ClientMemory.줅((nint)hash, sizeof(Native.CharacterCacheNode)))
                    break;

                Native.CachedCharacter* item = hash->dhc;
                // The next-node pointer is read in the loop step, so skipping a bad item keeps
                // walking the same chain.
                if (item == null || !ClientMemory.줅((nint)item, sizeof(Native.CachedCharacter)))
                    continue;

                Native.Character character = new Native.Character
                {
                    Id = hash->줅,
                    Index = item->dhf,
                };

                character.SetProperties(new 죮.NativePropertyCollection("Build Data", item->죗));
                // The name stays null when none of the three properties holds a usable string.
                character.SetName(FirstKnownStringProperty(character.Properties));
                
                characters.Add(character);
            }
        }

        return characters;
    }

    /// <summary> 세 속성 중 처음으로 비어 있지 않고 "Unknown"이 아닌 문자열 값을 돌려준다. </summary>
    private static string? FirstKnownStringProperty(CalroZo.Sdk.Properties.IPropertyCollection properties)
    {
        // Order matters, because the first usable value wins.
        var candidates = new[]
        {
            (DdoProperty)0x100018AAu,
            (DdoProperty)0x11Cu,
            (DdoProperty)0x10009077u,
        };
        foreach (var property in candidates)
        {
            var s = properties?.GetStringInfoProperty((uint)property)?.Value as string;
            // Empty strings and the placeholder "Unknown" fall through to the next candidate. A
            // null collection yields null.
            if (!string.IsNullOrEmpty(s) && s != "Unknown") return s;
        }
        return null;
    }
}
