using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Numerics;
using System.Threading;

namespace AutoFollow.Tests
{
    /// <summary>
    /// The test assembly's entry point: "leader &lt;folder&gt; &lt;leaderId&gt;" runs a second game client
    /// with AAF, as the host would, and takes commands from standard input (select &lt;id&gt;,
    /// followers, icons &lt;id&gt;, click &lt;id&gt; &lt;bar&gt; &lt;slot&gt;, exit), answering on standard output.
    /// </summary>
    public static class LeaderProcess
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3 || args[0] != "leader")
                return 2;
            PluginTests.ConfigureLogging();
            ulong leaderId = Convert.ToUInt64(args[2], 16);
            var client = new TestClient(leaderId, new Vector3(20f, 0f, 0f));
            var plugin = new AAF();
            plugin.Initialize(client.Game, client.Events, args[1]);
            var input = new BlockingCollection<string>();
            new Thread(() => { string line; while ((line = Console.ReadLine()) != null) input.Add(line); input.Add("exit"); }) { IsBackground = true }.Start();
            var until = DateTime.UtcNow.AddSeconds(60);
            Console.WriteLine("READY");
            while (DateTime.UtcNow < until)
            {
                plugin.ClientFrameStep();
                while (input.TryTake(out var command))
                {
                    var parts = command.Split(' ');
                    switch (parts[0])
                    {
                        case "select":
                            client.EventFake.Raise("OnSelectObject", Convert.ToUInt64(parts[1], 16));
                            Console.WriteLine("SELECTED");
                            break;
                        case "followers":
                            var ids = FollowerStateMmf.ReadFollowerBeacons().Where(b => b.IsValid() && b.LeaderId() == leaderId).Select(b => $"0x{b.Id():X16}");
                            Console.WriteLine("FOLLOWERS " + string.Join(" ", ids));
                            break;
                        case "icons":
                            var set = FollowerStateMmf.ReadAllFresh().FirstOrDefault(h => h.CharacterId == Convert.ToUInt64(parts[1], 16));
                            Console.WriteLine("ICONS " + (set?.Bars?.Values.Sum(b => b.Slots?.Count ?? 0) ?? 0));
                            break;
                        case "click":
                            // A click on a follower's hireling bar slot.
                            FollowerBroadcast.SendTo(Convert.ToUInt64(parts[1], 16), FollowerCommand.UseShortcut, ulong.Parse(parts[2]), ulong.Parse(parts[3]), 0);
                            Console.WriteLine("CLICKED");
                            break;
                        case "exit":
                            plugin.Dispose();
                            return 0;
                    }
                }
                Thread.Sleep(10);
            }
            return 1;
        }
    }
}
