/*
 * Holds a string-info value read from the WSL form: literal Text or a Key/Table pair naming a
 * table string, plus insertions that fill that string's placeholders. RenderString resolves the
 * table string and expands it with SpellInfoFormatter, rendering each insertion recursively.
 * GetText stores the scrubbed result back into Text, and StringInfoWslReader calls it once after
 * each record is read.
 */
using FenraVex.Common.AC;
using FenraVex.Common.AC.Enums;
using FenraVex.Common.AC.Metadata;

using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

using Enums = FenraVex.Common.AC.Enums.Enums;

namespace FenraVex.spells
{
    internal class StringInfoWslProperty : IStringInfoProperty, IProperty
    {
        private uint _StringType;
        private uint? _Key;
        private uint? _Table;
        private string _Text;
        /// <summary>
        /// Insertions keyed by the id that a template placeholder maps to. Each is a nested string
        /// or a number built by StringInfoWslReader.
        /// </summary>
        private Dictionary<uint, StringInfoWslProperty> _Properties = new();
        private bool _HasDevStrings;
        private byte _Insertion;
        private bool _IsLiteral;
        private int _NumInsertions;
        private uint _PropertyId;
        private byte[] _Raw;
        private uint _RawUInt32;
        /// <summary>
        /// Boxed double or long for numeric insertions. Only a boxed long reaches the formatter as
        /// a number.
        /// </summary>
        private object _Value;

        public uint StringType
        {
            get => this._StringType;
            set => this._StringType = value;
        }

        public uint? Key
        {
            get => this._Key;
            set => this._Key = value;
        }

        public uint? Table
        {
            get => this._Table;
            set => this._Table = value;
        }

        public string Text
        {
            get => this._Text;
            set => this._Text = value;
        }

        public Dictionary<uint, StringInfoWslProperty> Properties
        {
            get => this._Properties;
            set => this._Properties = value;
        }

        public bool HasDevStrings
        {
            get => this._HasDevStrings;
            set => this._HasDevStrings = value;
        }

        public byte Insertion
        {
            get => this._Insertion;
            set => this._Insertion = value;
        }

        public bool IsLiteral
        {
            get => this._IsLiteral;
            set => this._IsLiteral = value;
        }

        public int NumInsertions
        {
            get => this._NumInsertions;
            set => this._NumInsertions = value;
        }

        public uint PropertyId
        {
            get => this._PropertyId;
            set => this._PropertyId = value;
        }

        public string PropertyName => Enums.PropertyId.GetName(this.PropertyId);

        public byte[] Raw
        {
            get => this._Raw;
            set => this._Raw = value;
        }

        public uint RawUInt32
        {
            get => this._RawUInt32;
            set => this._RawUInt32 = value;
        }

        public object Value
        {
            get => this._Value;
            set => this._Value = value;
        }

        string IProperty.Type => "StringInfoWsl";

        byte IStringInfoProperty.NumInsertions => (byte)this.NumInsertions;

        /// <summary>
        /// Insertions are cloned recursively through CloneProperty, while the Raw array and the
        /// Value object are shared with the original.
        /// </summary>
        public IProperty Clone() => (IProperty) new StringInfoWslProperty()
        {
            StringType = this.StringType,
            Key = this.Key,
            Table = this.Table,
            Text = this.Text,
            Properties = this.Properties.Keys.ToDictionary((Func<uint, uint>)(k => k), new Func<uint, StringInfoWslProperty>(this.CloneProperty)),
            Raw = this.Raw,
            RawUInt32 = this.RawUInt32,
            Value = this.Value,
            HasDevStrings = this.HasDevStrings,
            Insertion = this.Insertion,
            IsLiteral = this.IsLiteral,
            NumInsertions = this.NumInsertions,
            PropertyId = this.PropertyId
        };

        private StringInfoWslProperty CloneProperty(uint key) => (StringInfoWslProperty)this.Properties[key].Clone();

        /// <summary>
        /// Parses one record and returns only its rendered text; the call binds to the reader's
        /// one-argument Read.
        /// </summary>
        public static string Read(BinaryReader reader) => StringInfoWslReader.Read(reader);

        // Interface implementation
        public string GetText(IPropertyMaster pm, uint? bonus, IPropertyCollection properties)
        {
            // Lifted comparisons on nullable values are false when either value is null, so only a
            // nonzero Key and Table trigger rendering. A null render returns null and leaves Text
            // unchanged. Otherwise Text is overwritten, and each later call renders it again.
            if (this.Key > 0U && this.Table > 0U)
            {
                string val = this.RenderString();
                if (val == null)
                    return null;
                this.Text = NameGenerator.ScrubString(val, false);
            }
            return this.Text;
        }

        internal string RenderString()
        {
            // Without a nonzero pair, the stored Text is the result, which for a numeric insertion
            // is its formatted number.
            if (!(this.Key > 0U && this.Table > 0U))
                return this.Text;
            IStringEntry entry = Core.Core.PropertyMaster.GetStringEntry(this.Key.Value, this.Table.Value);
            // A missing or empty entry gives null, which GetText passes on.
            if (entry == null || string.IsNullOrEmpty(entry.Value))
                return null;

            if (!entry.Value.Contains('{'))
                return entry.Value;

            var placeholders = entry.PlaceHolders.ToList();
            return SpellInfoFormatter.FormatStringInfoString(entry.Value, ph =>
            {
                StringInfoWslProperty sub;
                // The index selects an insertion key from entry.PlaceHolders. An out-of-range
                // index or an absent key gives null, which renders as empty text.
                if (ph >= entry.PlaceHolderCount || !this.Properties.TryGetValue((uint)placeholders[ph], out sub))
                    return null;
                // The "as long?" cast yields a number only for a boxed long, as ReadDouble stores;
                // the boxed double from ReadLong gives null.
                return new PlaceholderString(sub.RenderString(), sub.Value as long?);
            });
        }
    }
}
