using System;
using ModelContextProtocol.Server;
using Microsoft.Extensions.Hosting;

namespace FenraVex.Mcp.Dat;

/// <summary>
/// Adds a single hand-written tool to the served set at boot. The
/// <see cref="DatToolSync"/> handles the dynamic DAT-driven set; this
/// handles tools whose identity is fixed in C#. Builds the tool once
/// via the supplied factory, then adds the result.
/// </summary>
internal sealed class SingleToolSync : BackgroundService
{
    private readonly McpServerPrimitiveCollection<McpServerTool> _served;
    private readonly Func<McpServerTool> _build;

    public SingleToolSync(
        McpServerPrimitiveCollection<McpServerTool> served,
        Func<McpServerTool> build)
    {
        _served = served;
        _build = build;
    }

    /// <summary>
    /// Runs once and completes synchronously; the tool is never removed or rebuilt afterwards.
    /// </summary>
    protected override System.Threading.Tasks.Task ExecuteAsync(
        System.Threading.CancellationToken stoppingToken)
    {
        try
        {
            // If the factory throws, the tool is absent for the process lifetime since nothing
            // retries.
            _served.Add(_build());
        }
        catch (System.Exception)
        {
            // Swallow so the host keeps serving
            // (the client sees one missing tool instead of total failure).
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
