using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using 죭;

namespace FenraVex.Tests
{
    [Collection("host")]
    public class ChatTests
    {
        /// <summary>Empties the host's print queue the way the bridge does, buffers given back.</summary>
        internal static List<string> DrainPrinted(int expect, int timeoutMs = 3000)
        {
            var lines = new List<string>();
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (lines.Count < expect && DateTime.UtcNow < end)
            {
                ulong item = ChatPrintQueue.DrainOne();
                if (item == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }

                int length = Marshal.ReadInt32((IntPtr)(long)item, 4);
                lines.Add(Marshal.PtrToStringUni((IntPtr)(long)item + 8, length));
                Marshal.FreeHGlobal((IntPtr)(long)item);
            }

            return lines;
        }

        [Fact]
        public void DhHelp_ListsTheRegisteredCommandsInChat()
        {
            줅.PresentHook.DrainShimAddress = 1;
            DrainPrinted(int.MaxValue, 0);
            DhChatCommands.Ensure();
            Assert.True(ChatCommandRegistry.Register(Guid.Parse("11111111-2222-3333-4444-555555555555"), "chattest", _ => Task.CompletedTask));
            try
            {
                Assert.True(ChatDispatcher.OnSubmit("/dh help"));
                List<string> lines = DrainPrinted(3);
                Assert.Contains(lines, line => line.Contains("/dh") && line.Contains("FenraVex"));
                Assert.Contains(lines, line => line.Contains("/chattest"));
                Assert.True(ChatDispatcher.OnSubmit("/dh"));
                Assert.NotEmpty(DrainPrinted(1));
                // An unknown token and a plain line go on to the game.
                Assert.False(ChatDispatcher.OnSubmit("/nosuchcommand x"));
                Assert.False(ChatDispatcher.OnSubmit("hello"));
            }
            finally
            {
                ChatCommandRegistry.UnregisterByOwner(Guid.Parse("11111111-2222-3333-4444-555555555555"));
            }
        }

        [Fact]
        public void Registry_RefusesTakenSlashedAndClientTokens()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            try
            {
                Assert.True(ChatCommandRegistry.Register(first, "dupe", _ => Task.CompletedTask));
                Assert.False(ChatCommandRegistry.Register(second, "DUPE", _ => Task.CompletedTask));
                Assert.False(ChatCommandRegistry.Register(second, "/slashed", _ => Task.CompletedTask));
                Assert.False(ChatCommandRegistry.Register(second, "two words", _ => Task.CompletedTask));
                // Only the owner can take its command away.
                ChatCommandRegistry.Unregister(second, "dupe");
                Assert.True(ChatCommandRegistry.TryFind("dupe", out _));
                ChatCommandRegistry.Unregister(first, "/dupe");
                Assert.False(ChatCommandRegistry.TryFind("dupe", out _));
            }
            finally
            {
                ChatCommandRegistry.UnregisterByOwner(first);
                ChatCommandRegistry.UnregisterByOwner(second);
            }
        }
    }
}
