using System.Collections.Generic;
using FenraVex.Messages;
using FenraVex.Messaging;
using FenraVex.Packets;
using OdinmsSniffer;
using OdinmsSniffer.Messages;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>One message per record family: bytes → dispatcher by (group, id) → the record's read method.</summary>
    public class FamilyTests
    {
        private static GameMessageDispatcher Dispatcher => GameMessageDispatcher.Shared;

        [Fact]
        public void ObfuscatedRecord_ReadsNumbersAndValuesInWireOrder()
        {
            byte[] body = new Body().U32(7).StringValue("Stormreach").UIntValue(99).U64(0x1122334455667788).Bytes();

            var record = Assert.IsType<Message2238_85>(Dispatcher.Decode(2238, 85, body));

            Assert.Equal(7u, record.GetNumber());
            Assert.Equal("Stormreach", record.GetData());
            Assert.Equal(99u, record.GetSecondData());
            Assert.Equal(0x1122334455667788ul, record.GetLongValue());
        }

        [Fact]
        public void ObfuscatedRecord_CustomModeReadsThroughItsOwnMethod()
        {
            // 1042/33 is marked 죷.죗: its 줅 keeps a non-zero ulong and reads no second one.
            var kept = Assert.IsType<Message1042_33>(Dispatcher.Decode(1042, 33, new Body().U64(42).U64(5).Bytes()));
            Assert.Equal(42ul, kept.GetValue());
        }

        [Fact]
        public void MessageRecord_ReadsItsFields()
        {
            var record = Assert.IsType<Message1906_56>(Dispatcher.Decode(1906, 56, new Body().U64(0xABCDEF).U32(3).Bytes()));

            Assert.Equal(0xABCDEFul, record.Key);
            Assert.Equal(3u, record.Value);
        }

        [Fact]
        public void WContainerRecord_ReceivesIntegerValueInteger()
        {
            var record = Assert.IsType<EQUIP_STORAGE>(Dispatcher.Decode(2340, 10, new Body().U32(5).IdListValue(11, 12).U32(1).Bytes()));

            Assert.Equal(5u, record.StorageContainer);
            Assert.Equal(new List<uint> { 11, 12 }, record.StorageObject);
            Assert.Equal(1u, record.ToEquipped);
        }

        [Fact]
        public void SnifferRecord_ReadsHeaderThenBody()
        {
            byte[] body = new Body()
                .ShortcutValue(type: 2, iid: 0x5000000012345678, did: 0x70001234, weaponSet: 1, metamagics: 0x00030005)
                .Null()
                .U32(23)
                .Bytes();

            var record = Assert.IsType<MoveOptionsMessage4>(Dispatcher.Decode(0x4ae, 4, body));

            Assert.Equal(0x5000000012345678ul, record.Shortcut.ItemIid);
            Assert.Equal(0x70001234u, record.Shortcut.ReferenceDid);
            Assert.Null(record.Payload);
            Assert.Equal(23u, record.Param1);
        }

        [Fact]
        public void SnifferShortcutRecord_IsAShortcutUpdate()
        {
            byte[] body = new Body().ShortcutValue(2, 77, 0x70001234, 1, 0x00030005).U32(23).Bytes();

            ShortcutUpdate update = Assert.IsType<MoveOptionsMessage1>(Dispatcher.Decode(0x4ae, 1, body));

            Assert.Equal(2u, update.ShortcutType);
            Assert.Equal(77ul, update.ItemIid);
            Assert.Equal((ushort)5, update.MetamagicsOn);
            Assert.Equal((ushort)3, update.MetamagicsOff);
            Assert.Equal(23u, update.RawIndex);
        }
    }
}
