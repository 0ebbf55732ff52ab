/*
 * STAND-IN for the game client's memory as the host's Ddo layer reads it: the game can't be had
 * here, so the character, selection, client symbols, party, friend notes, guild, entity headers
 * (owner, inventory slot, no-trade flag, coins) and the open trade come from a JSON file. The Ddo
 * layer's providers, its action queue and its frame listeners run for real on top. Compiled into
 * the game-client stand-in (GameClientStandIn), whose FileWorld answers the host's IDdoClientMemory
 * with it and the world file; the game-data tests compile it too. Property builds the few property
 * kinds the files write (Int32, UInt32, Enum, BitField, Byte).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using FenraVex.Ddo.Services;
using FenraVex.Network.Properties;

namespace GameClientMemory
{
    internal sealed class ClientMemoryFile
    {
        // Property ids the Ddo layer reads from entity headers.
        private const uint TradeFlagsProperty = 1991u;
        private const long NoTradeFlag = 0x40000000L;
        private static readonly (string Coin, uint Id)[] CoinProperties =
            { ("platinum", 268440701u), ("gold", 268440700u), ("silver", 268440702u), ("copper", 268440699u) };

        private static readonly JsonSerializerOptions Options = new()
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter() },
        };

        private readonly MemoryFile _file;

        public ClientMemoryFile(string path)
        {
            _file = JsonSerializer.Deserialize<MemoryFile>(File.ReadAllText(path), Options) ?? new MemoryFile();
        }

        /// <summary>Set by the stand-in: the character is there only once the client has logged in.</summary>
        public Func<bool> LoggedIn { get; set; } = () => true;

        public ulong ReadCurrentCharacterId() => LoggedIn() ? _file.CharacterId : 0ul;

        public ulong ReadSelectedObjectId() => _file.SelectedObjectId;

        public nint ResolveSymbol(uint symbol) =>
            _file.Symbols.TryGetValue(symbol.ToString(), out long value) ? (nint)value : IntPtr.Zero;

        /// <summary>The client changes a symbol's value (a party invitation arriving sets the pending invite).</summary>
        public void SetSymbol(uint symbol, long value) => _file.Symbols[symbol.ToString()] = value;

        public IReadOnlyList<NativeEntity> ReadEntityHeaders() =>
            _file.Entities.Select(each => new NativeEntity { Id = each.Id, OwnerId = each.OwnerId, Properties = Properties(each) }).ToList();

        public NativeParty ReadParty() => _file.Party;

        public NativeSocial ReadSocial() => new()
        {
            Notes = _file.Friends.ToDictionary(each => ulong.Parse(each.Key), each => each.Value),
            Guild = _file.Guild,
            GuildMembers = _file.Guild?.Members.Cast<IDdoGuildMember>().ToList() ?? new List<IDdoGuildMember>(),
        };

        public TradeSnapshot ReadTrade(ulong characterId, ulong partnerId) => _file.Trade;

        public uint FindItemSlot(ulong owner, ulong item) =>
            _file.Entities.FirstOrDefault(each => each.Id == item && each.OwnerId == owner)?.Slot ?? 0u;

        private static IPropertyCollection Properties(EntityEntry entity)
        {
            var properties = new List<IProperty> { new Flags(TradeFlagsProperty, entity.NoTrade ? NoTradeFlag : 0L) };
            foreach ((string coin, uint id) in CoinProperties)
            {
                if (entity.Coins.TryGetValue(coin, out int amount))
                    properties.Add(new Number(id, amount));
            }

            return new ArrayProperty(0, properties);
        }

        /// <summary>A property of the kind the file names: Int32, UInt32, Enum, BitField or Byte.</summary>
        public static IProperty Property(uint id, string kind, long value) => kind switch
        {
            "Int32" => new Number(id, (int)value),
            "UInt32" => new Unsigned(id, (uint)value, null),
            "Enum" => new Unsigned(id, (uint)value, "Enum"),
            "BitField" => new Flags(id, value),
            "Byte" => new Small(id, (byte)value),
            _ => throw new InvalidDataException("unknown property kind " + kind),
        };

        private sealed class MemoryFile
        {
            public ulong CharacterId { get; set; }
            public ulong SelectedObjectId { get; set; }
            public Dictionary<string, long> Symbols { get; set; } = new();
            public NativeParty Party { get; set; } = new();
            public Dictionary<string, string> Friends { get; set; } = new();
            public Guild Guild { get; set; }
            public List<EntityEntry> Entities { get; set; } = new();
            public TradeSnapshot Trade { get; set; }
        }

        private sealed class EntityEntry
        {
            public ulong Id { get; set; }
            public ulong OwnerId { get; set; }
            public uint Slot { get; set; }
            public bool NoTrade { get; set; }
            public Dictionary<string, int> Coins { get; set; } = new();
        }

        private sealed class Guild : IDdoGuild
        {
            public string Name { get; set; }
            public string MessageOfTheDay { get; set; }
            public int MemberCount => Members.Count;
            public List<GuildMember> Members { get; set; } = new();
        }

        private sealed class GuildMember : IDdoGuildMember
        {
            public ulong CharacterId { get; set; }
            public string Name { get; set; }
            public string RankName { get; set; }
            public uint TotalLevel { get; set; }
            public IReadOnlyList<IClassInfo> Classes => Array.Empty<IClassInfo>();
            public string Race { get; set; }
            public uint AreaId { get; set; }
            public bool IsOnline { get; set; }
            public DateTime? LastLogout { get; set; }
            public bool IsSelf { get; set; }
        }

        private abstract class Entry : IProperty
        {
            protected Entry(uint id) => PropertyId = id;
            public uint PropertyId { get; }
            public string PropertyName => $"0x{PropertyId:X8}";
            public abstract byte[] Raw { get; }
            public uint RawUInt32 => 0;
            public abstract object Value { get; }
            public abstract string Type { get; }
            public IProperty Clone() => this;
        }

        private sealed class Flags : Entry, IBitFieldProperty
        {
            public Flags(uint id, long raw) : base(id) => RawValue = raw;
            public long? RawValue { get; }
            public override byte[] Raw => BitConverter.GetBytes(RawValue ?? 0L);
            public override object Value => RawValue;
            public override string Type => "BitField";
            public string EnumType => null;
            public bool HasFlag(long flag) => ((RawValue ?? 0L) & flag) == flag;
            /// <summary>Enum flag n is bit n-1, as the client's bit fields read them.</summary>
            public bool HasEnumFlag(uint flagEnumValue) => HasFlag(1L << (int)(flagEnumValue - 1));
            public List<string> Values => new();
        }

        private sealed class Number : Entry, IInt32Property
        {
            public Number(uint id, int value) : base(id) => Int32Value = value;
            public int? Int32Value { get; }
            public string ReferencedObject => null;
            public override byte[] Raw => BitConverter.GetBytes(Int32Value ?? 0);
            public override object Value => Int32Value;
            public override string Type => "Int";
        }

        private sealed class Unsigned : Entry, IEnumProperty
        {
            public Unsigned(uint id, uint value, string type) : base(id)
            {
                UInt32Value = value;
                EnumType = type;
            }

            public uint? UInt32Value { get; }
            public string EnumType { get; }
            public string EnumString => null;
            public override byte[] Raw => BitConverter.GetBytes(UInt32Value ?? 0);
            public override object Value => UInt32Value;
            public override string Type => EnumType ?? "UInt";
        }

        private sealed class Small : Entry, IByteProperty
        {
            public Small(uint id, byte value) : base(id) => ByteValue = value;
            public byte ByteValue { get; }
            public override byte[] Raw => new[] { ByteValue };
            public override object Value => ByteValue;
            public override string Type => "Byte";
        }
    }
}
