// A loopback stand-in of the crowdsource data service: serves a branch index and area files from
// a dictionary and counts the requests per path.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CalroZo.Mapster.Tests;

internal sealed class CrowdServer : IDisposable
{
    private readonly HttpListener listener = new();
    public readonly ConcurrentDictionary<string, string> Files = new();
    public readonly ConcurrentDictionary<string, int> Requests = new();
    public string IndexETag = "\"v1\"";
    public int MaxAge = 3600;

    public CrowdServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = $"http://127.0.0.1:{port}/";
        listener.Prefixes.Add(Url);
        listener.Start();
        _ = Task.Run(Serve);
    }

    public string Url { get; }

    public int Count(string path) => Requests.TryGetValue(path, out int n) ? n : 0;

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            Requests.AddOrUpdate(path, 1, (_, n) => n + 1);
            HttpListenerResponse response = context.Response;
            if (path.EndsWith("index.json") && IndexETag != null && context.Request.Headers["If-None-Match"] == IndexETag)
            {
                response.StatusCode = 304;
                response.Headers["Cache-Control"] = "max-age=" + MaxAge;
            }
            else if (Files.TryGetValue(path, out string body))
            {
                if (path.EndsWith("index.json"))
                {
                    if (IndexETag != null)
                        response.Headers["ETag"] = IndexETag;
                    response.Headers["Cache-Control"] = "max-age=" + MaxAge;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                response.ContentType = "application/json";
                response.OutputStream.Write(bytes);
            }
            else
            {
                response.StatusCode = 404;
            }
            response.Close();
        }
    }

    public void Dispose()
    {
        listener.Stop();
        listener.Close();
    }
}
