/*
 * Records and values the market, auction and bank handlers (WslMarketTradeBankCodec.cs) take that no
 * file holds: the market messages, which have no known (group, id) or wire layout and so carry no
 * binding, hold only what their handler reads, in the order it reads it; the listing entries are the
 * values an auction or bank listing's container holds (item properties and their side properties).
 */
using System.Collections.Generic;
using CalroZo.Sdk.Properties;

namespace 죌
{
    /// <summary>Market data: a value and its detail, handed to the market data parser.</summary>
    internal sealed class 좢 : global::줐.줁
    {
        private object value;
        private object detail;

        public object 줅() => value;

        public object 죗() => detail;

        public override void 죗(global::죗.줅 reader)
        {
            value = global::죗.죑.줅(reader);
            detail = global::죗.죑.줅(reader);
        }
    }

    /// <summary>A market update carrying one value.</summary>
    internal sealed class 죊 : global::줐.줁
    {
        private object value;

        public object 줅() => value;

        public override void 죗(global::죗.줅 reader)
        {
            value = global::죗.죑.줅(reader);
        }
    }

    /// <summary>A second market update carrying one value.</summary>
    internal sealed class 죯 : global::줐.줁
    {
        private object value;

        public object 줅() => value;

        public override void 죗(global::죗.줅 reader)
        {
            value = global::죗.죑.줅(reader);
        }
    }

    /// <summary>A market message without a body.</summary>
    internal sealed class 죄 : global::줐.줁
    {
        public override void 죗(global::죗.줅 reader)
        {
        }
    }
}

namespace 죮
{
    /// <summary>Market data as the market handler forwards it; none for a message without a value.</summary>
    internal sealed class 좬
    {
        private 좬(object value, object detail)
        {
            Value = value;
            Detail = detail;
        }

        public object Value { get; }

        public object Detail { get; }

        public static 좬 줅(object value, object detail) => value == null ? null : new 좬(value, detail);
    }
}

namespace 죗
{
    /// <summary>An auction listing entry: the auction's properties, then the item's.</summary>
    internal sealed class 죓
    {
        private readonly List<IProperty> auction;
        private readonly List<IProperty> item;

        public 죓(List<IProperty> auction, List<IProperty> item)
        {
            this.auction = auction ?? new List<IProperty>();
            this.item = item ?? new List<IProperty>();
        }

        public List<IProperty> 줅() => auction;

        public List<IProperty> 죗() => item;
    }

    /// <summary>A bank listing entry: the bank slot's properties, then the item's.</summary>
    internal sealed class 좫
    {
        private readonly List<IProperty> slot;
        private readonly List<IProperty> item;

        public 좫(List<IProperty> slot, List<IProperty> item)
        {
            this.slot = slot ?? new List<IProperty>();
            this.item = item ?? new List<IProperty>();
        }

        public List<IProperty> 줅() => slot;

        public List<IProperty> 죗() => item;
    }
}
