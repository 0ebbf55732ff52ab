using System.Collections.Generic;
using FenraVex.Core;
using FenraVex.Messaging;
using FenraVex.TCPInterface.Session.MessageHandler;
using Xunit;

namespace FenraVex.Messages.Tests
{
    [global::줅.줒(60000, 1, 4953164456164915532UL, false, global::줅.죷.죮)]
    internal sealed class FirstClaim : global::줐.줁
    {
        public uint Value;
        public override void 죗(global::죗.줅 reader) => reader.awg(out Value);
    }

    [global::줅.줒(60000, 1, 4953164456164915532UL, false, global::줅.죷.죮)]
    internal sealed class SecondClaim : global::줐.줁
    {
        public uint Value;
        public override void 죗(global::죗.줅 reader) => reader.awg(out Value);
    }

    [global::줅.줒(60000, 2, 4953164456164915532UL, false, global::줅.죷.죮)]
    internal sealed class Counted : global::줐.줁
    {
        public uint Value;
        public override void 죗(global::죗.줅 reader) => reader.awg(out Value);
    }

    [Handler]
    internal sealed class CountingHandlers
    {
        public static readonly List<string> Calls = new();

        [Handler]
        public void Handle(Counted message) => Calls.Add("exact " + message.Value);

        [Handler]
        public void Handle(global::줐.줁 message)
        {
            Calls.Add("base " + message.GetType().Name);
            if (message is Counted { Value: 13 })
                throw new System.InvalidOperationException("unlucky");
        }

        public void Handle(FirstClaim message) => Calls.Add("unmarked");
    }

    /// <summary>Bindings: one record per (group, id) however many claim it; every marked handler of a record's type runs.</summary>
    public class BindingTests
    {
        private static readonly GameMessageDispatcher Dispatcher = GameMessageDispatcher.Create(typeof(BindingTests).Assembly);

        [Fact]
        public void DuplicateRecordBinding_KeepsOneRecordForTheKey()
        {
            MessageHandlerTable table = MessageHandlerBinder.Bind(typeof(BindingTests).Assembly);

            Assert.Equal(2, table.Count);
            var record = Dispatcher.Decode(60000, 1, new Body().U32(4).Bytes());
            Assert.True(record is FirstClaim { Value: 4 } || record is SecondClaim { Value: 4 });
        }

        [Fact]
        public void DuplicateHandlers_AllRun_AndOneFailingStopsNoOther()
        {
            lock (CountingHandlers.Calls)
            {
                CountingHandlers.Calls.Clear();

                Assert.Equal(DispatchResult.Handled, Dispatcher.Deliver(60000, 2, new Body().U32(13).Bytes()));
                Assert.Equal(DispatchResult.Handled, Dispatcher.Deliver(60000, 1, new Body().U32(4).Bytes()));

                Assert.Contains("exact 13", CountingHandlers.Calls);
                Assert.Contains("base Counted", CountingHandlers.Calls);
                Assert.DoesNotContain("unmarked", CountingHandlers.Calls);
                Assert.Equal(3, CountingHandlers.Calls.Count);
            }
        }
    }
}
