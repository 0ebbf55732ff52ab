// Stand-in for the cloud bucket that DH.PluginPatcher (007) downloads plugin metadata and zips from. The bucket
// can't be had here: this is a small loopback HTTP server that answers GET requests with the files of a folder,
// path-style like the bucket (/<bucket>/<key> is <folder>/<bucket>/<key>); anything else is 404.
// The patcher keeps its pinned host in its https:// URLs and reaches this server as its proxy: a CONNECT request
// gets TLS with a certificate for the pinned bucket host, self-signed by this server and written to CertificatePath, which
// the patcher trusts through SSL_CERT_FILE:
//   dotnet run --project stubs/plugin-bucket -- <folder> 8099
//   https_proxy=http://127.0.0.1:8099 SSL_CERT_FILE=<printed path> dotnet run --project 007_DHPluginPatcher -- <root>/plugins/ <framework version>
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace PluginBucket
{
    public sealed class BucketServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string root;
        private readonly X509Certificate2 certificate;

        /// <summary>PEM file of the certificate the server answers CONNECT with.</summary>
        public string CertificatePath { get; } = Path.Combine(Path.GetTempPath(), $"plugin-bucket-{Guid.NewGuid():N}.pem");

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public BucketServer(string folder, int port = 0)
        {
            root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=s3.amazonaws.com", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("s3.amazonaws.com");
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            certificate = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
            File.WriteAllText(CertificatePath, created.ExportCertificatePem());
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
            Console.WriteLine($"Plugin bucket stand-in on http://127.0.0.1:{server.Port}/ serving {server.root}; certificate {server.CertificatePath}");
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
            {
                Stream stream = client.GetStream();
                var requestLine = await ReadHeadAsync(stream);
                // "CONNECT host:443 HTTP/1.1": the tunnel's first request comes inside TLS.
                if (requestLine?.StartsWith("CONNECT ") == true)
                {
                    await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                    var tls = new SslStream(stream);
                    await tls.AuthenticateAsServerAsync(certificate);
                    stream = tls;
                    requestLine = await ReadHeadAsync(stream);
                }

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
                await stream.FlushAsync();
            }
        }

        /// <summary>Reads a request's head byte by byte, so that nothing after it is taken from the stream; gives its first line.</summary>
        private static async Task<string> ReadHeadAsync(Stream stream)
        {
            var head = new StringBuilder();
            var one = new byte[1];
            while (!head.ToString().EndsWith("\r\n\r\n") && await stream.ReadAsync(one) == 1) head.Append((char)one[0]);
            return head.Length == 0 ? null : head.ToString().Split("\r\n")[0];
        }

        public void Dispose() { listener.Stop(); File.Delete(CertificatePath); }
    }
}
