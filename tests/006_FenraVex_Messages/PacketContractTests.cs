using FenraVex.Messaging;
using FenraVex.Packets;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>The PacketContract family (Packets/FenraVex.cs): the contract's mode picks ReadTolerant or ReadStrict.</summary>
    public class PacketContractTests
    {
        [Fact]
        public void PacketRecord_ReadsByItsContractMode()
        {
            // Tolerant 2394/103: a value that is no property collection, a uint, and no ulong left.
            var tolerant = Assert.IsType<Packet2394_103>(GameMessageDispatcher.Shared.Decode(2394, 103, new Body().Null().U32(5).Bytes()));
            Assert.Null(tolerant.GetField1());
            Assert.Equal(5u, tolerant.GetField2());
            Assert.Equal(0ul, tolerant.GetField3());

            // Strict 2785/15: two uints in wire order.
            var strict = Assert.IsType<Packet2785_15>(GameMessageDispatcher.Shared.Decode(2785, 15, new Body().U32(3).U32(9).Bytes()));
            Assert.Equal(3u, strict.GetField1());
            Assert.Equal(9u, strict.GetField2());
        }
    }
}
