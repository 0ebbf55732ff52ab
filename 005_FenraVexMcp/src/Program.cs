using FenraVex.Mcp.Dat;
using FenraVex.Mcp.Gear;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using ModelContextProtocol.Server;

namespace FenraVex.Mcp;

internal static class Program
{
    /// <summary>
    /// Nothing writes to stdout here. Logging is redirected first, and the tool collection is
    /// created before the host so that the server and both hosted services share one instance.
    /// </summary>
    private static async Task Main(string[] args)
    {
        // One `.dat` store shared by the dat tools; built before the DI graph so the builder lambdas
        // can capture the same instance.
        var datHost = new DatToolHost(new DatDbStore());

        // The tool collection is built here and handed to the server up front, so the hosted services
        // below can add tools to the same collection the server serves.
        var tools = new McpServerPrimitiveCollection<McpServerTool>(StringComparer.Ordinal);

        var builder = Host.CreateApplicationBuilder(args);
        // Clearing the providers drops the default console logger, which writes to stdout. Only
        // the stderr console added below remains.
        builder.Logging.ClearProviders();
        // stdout is the MCP stdio channel — every log must go to stderr or it will corrupt the protocol.
        builder.Logging.AddConsole(o => o.LogToStandardErrorThreshold = LogLevel.Trace);

        // The server is given the pre-built collection rather than one it creates. Tools added
        // later by the hosted services appear in what the server lists.
        builder.Services
            .AddMcpServer(options => options.ToolCollection = tools)
            .WithStdioServerTransport();

        // Keeps the dat tools in the collection in step with the shared store.
        builder.Services.AddHostedService(sp => new DatToolSync(tools, datHost));

        // Adds the gear tool to the collection.
        builder.Services.AddHostedService(sp => new SingleToolSync(tools,
            () => GearToolHost.BuildTool(new DatDbStore())));

        // Runs until the host is stopped. The stdio transport keeps it alive while the client is
        // connected.
        await builder.Build().RunAsync();
    }
}
