using System.Linq;
using System.Collections.Generic;
using FenraVex.Messages;
using FenraVex.Messaging;
using FenraVex.TCPInterface.Session.MessageHandler;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>The dispatcher's rules: unknown ids, short bodies strict against tolerant, unreadable values, the message log.</summary>
    public class DispatchTests
    {
        [Fact]
        public void WholeMessage_IsSplitIntoGroupIdAndBody_AndLogged()
        {
            var dispatcher = GameMessageDispatcher.Shared;
            byte[] message = new Body().U32(7).U64(1).U64(2).U64(3).Message(1484, 275);

            Assert.Equal(DispatchResult.NoHandler, dispatcher.Deliver(message));

            var log = new List<MessageLogEntry>();
            MessageLog.CopyTo(log);
            MessageLogEntry entry = log.Last(e => e.Group == 1484 && e.Id == 275);
            Assert.Equal(28, entry.Length);
            Assert.False(entry.Handled);
        }

        [Fact]
        public void UnknownIdsAndHeaderlessMessages_AreNotDecoded()
        {
            var dispatcher = GameMessageDispatcher.Shared;

            Assert.Null(dispatcher.Decode(1, 1, new byte[4]));
            Assert.Equal(DispatchResult.UnknownId, dispatcher.Deliver(1, 1, new byte[4]));
            Assert.Equal(DispatchResult.UnknownId, dispatcher.Deliver(new Body().Message(0x10000, 1)));
            Assert.Equal(DispatchResult.DecodeFailed, dispatcher.Deliver(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void TruncatedBody_FailsStrict_AndKeepsDefaultsTolerant()
        {
            // uint + one whole ulong + half of the second: 16 bytes of the 28 the record reads.
            byte[] body = new Body().U32(7).U64(1).U32(0xFFFF).Bytes();

            Assert.Equal(DispatchResult.DecodeFailed, GameMessageDispatcher.Shared.Deliver(1484, 275, body));

            var tolerant = GameMessageDispatcher.Create(typeof(GameMessageDispatcher).Assembly, tolerant: true);
            var record = Assert.IsType<Message1484_275>(tolerant.Decode(1484, 275, body));
            Assert.Equal(7u, record.GetNumber());
            Assert.Equal(1ul, record.GetLongValue());
            Assert.Equal(0ul, record.GetSecondLongValue());
            Assert.Equal(0ul, record.GetThirdLongValue());
        }

        [Fact]
        public void OptionalBinding_IsReadTolerantlyEvenByAStrictDispatcher()
        {
            // 1709/16 has no fixed layout: it reads six uints and keeps the last two. Five are sent.
            byte[] body = new Body().U32(1).U32(2).U32(3).U32(4).U32(5).Bytes();

            var record = Assert.IsType<Message1709_16>(GameMessageDispatcher.Shared.Decode(1709, 16, body));

            Assert.Equal(5u, record.GetFirst());
            Assert.Equal(0u, record.GetSecond());
        }

        [Fact]
        public void UnreadableValue_FailsStrict_AndIsNullTolerant()
        {
            byte[] unknownMarker = new Body().U32(9).U32(0x12345678).U32(0).U64(4).Bytes();
            byte[] longString = new Body().U32(9).U32(0x10000000).U16(1).U32(1000).Bytes();
            byte[] unknownFrame = new Body().U32(9).U32(0x10000000).U16(999).Bytes();

            foreach (byte[] body in new[] { unknownMarker, longString, unknownFrame })
                Assert.Equal(DispatchResult.DecodeFailed, GameMessageDispatcher.Shared.Deliver(2238, 85, body));

            var tolerant = GameMessageDispatcher.Create(typeof(GameMessageDispatcher).Assembly, tolerant: true);
            var record = Assert.IsType<Message2238_85>(tolerant.Decode(2238, 85, unknownMarker));
            Assert.Equal(9u, record.GetNumber());
            Assert.Null(record.GetData());
            Assert.Null(record.GetSecondData());
            Assert.Equal(0ul, record.GetLongValue());
        }

        [Fact]
        public void RecordReadThatThrows_DropsTheMessage()
        {
            // 1885/37 keeps a collection of the record value it reads; a null value makes its read throw.
            byte[] body = new Body().U32(1).U32(0).U32(2).Null().Bytes();

            Assert.Equal(DispatchResult.DecodeFailed, GameMessageDispatcher.Shared.Deliver(1885, 37, body));
        }
    }
}
