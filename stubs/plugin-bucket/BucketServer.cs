// Stand-in for the cloud bucket that DH.PluginPatcher (007) downloads plugin metadata and zips from. The bucket
// can't be had here: this is a small loopback HTTP server that answers GET requests with the files of a folder,
// path-style like the bucket (/<bucket>/<key> is <folder>/<bucket>/<key>); anything else is 404.
// The patcher keeps its pinned host in its http:// URLs and reaches this server as its HTTP proxy:
//   dotnet run --project stubs/plugin-bucket -- <folder> 8099
//   http_proxy=http://127.0.0.1:8099 dotnet run --project 007_DHPluginPatcher -- <root>/plugins/ <framework version>
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PluginBucket
{
    public sealed class BucketServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string root;

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public BucketServer(string folder, int port = 0)
        {
            root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = AcceptAsync();
        }

        public static async Task Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PluginBucket <folder> [port]");
                return;
            }
            using var server = new BucketServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 0);
            Console.WriteLine($"Plugin bucket stand-in on http://127.0.0.1:{server.Port}/ serving {server.root}");
            await Task.Delay(Timeout.Infinite);
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = ServeAsync(client);
            }
        }

        private async Task ServeAsync(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = await reader.ReadLineAsync();
                while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }

                // "GET http://host/bucket/key HTTP/1.1" when reached as a proxy, "GET /bucket/key HTTP/1.1" otherwise.
                var target = requestLine?.Split(' ') is { Length: 3 } parts ? parts[1] : "/";
                var path = Uri.TryCreate(target, UriKind.Absolute, out var uri) ? uri.AbsolutePath : target.Split('?')[0];
                var file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));

                var found = file.StartsWith(root, StringComparison.Ordinal) && File.Exists(file);
                var body = found ? await File.ReadAllBytesAsync(file) : Encoding.ASCII.GetBytes("NoSuchKey");
                var head = $"HTTP/1.1 {(found ? "200 OK" : "404 Not Found")}\r\nContent-Type: application/octet-stream\r\n"
                    + $"Content-Length: {body.Length}\r\nConnection: close\r\n\r\n";
                await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
                await stream.WriteAsync(body);
            }
        }

        public void Dispose() => listener.Stop();
    }
}
