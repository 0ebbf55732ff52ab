/*
 * The string-info property as StringInfoNode fills it from client memory: the node's variable slot,
 * its text bytes, var type, table and key, its placeholder id and its children.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;
using FenraVex.Common.AC.Metadata;

namespace 줐
{
    internal class 죳 : FenraVex.spells.StringInfoProperty
    {
        public ref global::죭.죞 csb => ref Variable.Slot;

        public byte[] cse
        {
            get => TextBytes;
            set => TextBytes = value;
        }

        public StringInfoRendering_VarType 죮() => Rendering_VarType;

        public void 줅(StringInfoRendering_VarType varType) => Rendering_VarType = varType;

        public void 죗(uint? table) => Table = table;

        public void 줅(uint? key) => Key = key;

        public void 줅(int placeholderId) => PlaceholderId = placeholderId;

        public void 줅(StringInfoRendering rendering) => Rendering = rendering;

        public void 줅(List<죳> children) => CachedDepends = new List<FenraVex.spells.StringInfoProperty>(children);
    }
}
