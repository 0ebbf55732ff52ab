/*
 * Renders a property's text from, in order of precedence, stored UTF-16 bytes, a numeric variable,
 * or a string-table entry looked up by Key and Table through the core property master. Entries
 * containing '{' are expanded by SpellInfoFormatter, with each placeholder mapped to a dependent
 * in CachedDepends and rendered recursively. Value, ToString and GetText all use RenderString,
 * which scrubs the raw result.
 */
using FenraVex.Common.AC;
using FenraVex.Common.AC.Enums;
using FenraVex.Common.AC.Metadata;
using System.Linq;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

using Enums = FenraVex.Common.AC.Enums.Enums;
using StringInfoRendering_VarType = CalroZo.Sdk.Ddo.Enums.StringInfoRendering_VarType;

namespace FenraVex.spells
{
    internal class StringInfoProperty : IStringInfoProperty, IProperty, IStringInfoPlaceholder
    {
        private StringInfoRendering_VarType m_stringValueWSLVar;

        public StringInfoVariable Variable;

        /// <summary>
        /// UTF-16 little-endian text. When it is non-empty it takes precedence over the variable
        /// and the table lookup.
        /// </summary>
        public byte[] TextBytes = Array.Empty<byte>();

        public StringInfoRendering Rendering { get; set; }

        public bool HasDevStrings => false;

        public int PlaceholderId { get; set; }

        public StringInfoRendering_VarType Rendering_VarType
        {
            get => this.m_stringValueWSLVar;
            set => this.m_stringValueWSLVar = value;
        }

        public byte Insertion => (byte)0;

        public bool IsLiteral => this.Table == null || this.Table == 0;

        public uint? Key { get; set; }

        public byte NumInsertions => (byte)0;

        public uint? Table { get; set; }

        public string Text => System.Text.Encoding.Unicode.GetString(this.TextBytes);

        public uint PropertyId { get; set; }

        public string PropertyName => Enums.PropertyId.GetName(this.PropertyId);

        public byte[] Raw { get; } = null;

        public uint RawUInt32 => 0;

        public object Value => (object)this.RenderString();

        public string Type => "StrInfoProp";

        /// <summary>
        /// Dependents that supply placeholder values, matched by PlaceholderId rather than by
        /// position.
        /// </summary>
        public List<StringInfoProperty> CachedDepends { get; set; } = new(8);

        /// <summary>
        /// CachedDepends is cloned element by element, but TextBytes is the same array in both
        /// copies.
        /// </summary>
        public IProperty Clone()
        {
            return new StringInfoProperty()
            {
                Rendering = this.Rendering,
                PlaceholderId = this.PlaceholderId,
                Rendering_VarType = this.Rendering_VarType,
                Variable = this.Variable,
                Key = this.Key,
                Table = this.Table,
                TextBytes = this.TextBytes,
                PropertyId = this.PropertyId,
                CachedDepends = this.CachedDepends.Select(p => (StringInfoProperty)p.Clone()).ToList()
            };
        }

        public override string ToString()
        {
            return $"0x{PropertyId:X8} - {PropertyName} : {this.RenderString()}";
        }

        public string GetText(
          IPropertyMaster pm,
          uint? bonus,
          IPropertyCollection properties)
        {
            return this.RenderString();
        }

        public string RenderString()
        {
            return NameGenerator.ScrubString(this.RenderRawString(), true);
        }

        public string RenderRawString()
        {
            // NUL characters are removed anywhere in the decoded text, not only at the end.
            if ((this.TextBytes?.Length ?? 0) > 0)
                return this.Text.Replace("\0", "");

            switch (this.Rendering_VarType)
            {
                case StringInfoRendering_VarType.Float:
                    // String interpolation formats the number with the current culture.
                    return $"{this.Variable.FloatValue}";
                case StringInfoRendering_VarType.Int:
                    return $"{this.Variable.IntValue}";
            }

            // A missing Key or Table is looked up as 0.
            var entry = FenraVex.Core.Core.PropertyMaster.GetStringEntry(this.Key.GetValueOrDefault(), this.Table.GetValueOrDefault());
            if (entry == null)
                return null;

            if (!entry.Value.Contains("{"))
                return entry.Value.TrimEnd('\0');

            return SpellInfoFormatter.FormatStringInfoString(entry.Value.TrimEnd('\0'),
              ph =>
              {
                  // ph is the placeholder's index in the template and is mapped through
                  // entry.PlaceHolders to a dependent's id. An out-of-range index or an unmatched
                  // id returns null, which the formatter renders as empty with the key 'b'.
                  if (ph >= entry.PlaceHolderCount)
                      return null;

                  int placeholderId = entry.PlaceHolders[ph];
                  var placeholderProperty = this.CachedDepends.FirstOrDefault(p => p.PlaceholderId == placeholderId);
                  if (placeholderProperty == null)
                      return null;

                  StringInfoRendering_VarType renderingType = placeholderProperty.Rendering_VarType;
                  long? compareValue;
                  // Only Int variables pass a number, so selects can test for 1 or for
                  // non-negative values. Any other type leaves the formatter to parse the text.
                  if (renderingType != StringInfoRendering_VarType.Int)
                      compareValue = null;
                  else
                      compareValue = (long)placeholderProperty.Variable.IntValue;
                  return new PlaceholderString((placeholderProperty.RenderRawString() ?? "").Replace("\0", ""), compareValue);
              }).TrimEnd('\0');
        }
    }
}
