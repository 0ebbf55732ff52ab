/*
 * The string-info property as StringInfoNode fills it from client memory: the node's variable slot,
 * its text bytes, var type, table and key, its placeholder id, its children and the entity it was
 * read for.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk;

namespace 줐
{
    internal class StringInfoView : FenraVex.spells.StringInfoProperty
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

        /// <summary>The entity whose properties were being read when the node was made.</summary>
        public IEntity Owner { get; private set; }

        public void 줅(IEntity owner) => Owner = owner;

        public void 줅(List<StringInfoView> children) => CachedDepends = new List<FenraVex.spells.StringInfoProperty>(children);
    }
}
