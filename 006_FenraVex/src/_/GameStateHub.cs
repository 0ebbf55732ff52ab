/*
 * The game state the WSL handlers and NativeProvider reach under short names: whether the trade
 * window is open (the Ddo layer's DdoState.Trade), the latest market data, and the market entries
 * the updates add, change and clear. A character change clears the market state.
 */
namespace 죮;

internal static class GameStateHub
{
    private static readonly TradeWindow trade = new();

    private static readonly MarketData market = new();

    private static readonly MarketEntries entries = new();

    public static TradeWindow 죭() => trade;

    public static MarketData 줅() => market;

    public static MarketEntries 죛() => entries;

    public static void 죁()
    {
        market.Clear();
        entries.죗();
    }

    internal sealed class TradeWindow
    {
        /// <summary>True while the trade window is open.</summary>
        public bool 줅() => FenraVex.Ddo.Services.DdoState.Trade.IsActive;
    }

    /// <summary>The latest market data the client sent.</summary>
    internal sealed class MarketData
    {
        private volatile 좬 latest;

        public 좬 Latest => latest;

        public void 줅(좬 data) => latest = data;

        public void Clear() => latest = null;
    }

    /// <summary>The market entries, keyed by id where the update names one.</summary>
    internal sealed class MarketEntries
    {
        private readonly object sync = new();

        private readonly List<object> values = new();

        private readonly Dictionary<ulong, object> byId = new();

        public void 줅(object value)
        {
            lock (sync)
                values.Add(value);
        }

        public void 줅(object value, ulong id)
        {
            lock (sync)
                byId[id] = value;
        }

        public void 죗()
        {
            lock (sync)
            {
                values.Clear();
                byId.Clear();
            }
        }
    }
}
