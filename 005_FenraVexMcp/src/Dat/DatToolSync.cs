using System.Collections.Generic;
using System.Linq;
using ModelContextProtocol.Server;
using Microsoft.Extensions.Hosting;

namespace FenraVex.Mcp.Dat;

/// <summary>
/// Periodically reconciles the server's served-tool set against the DAT
/// data's tool set. When the loaded data changes, the DAT engine is rebuilt
/// and a new generation of tools is produced; this service removes tools
/// that disappeared and (re)registers the current ones.
///
/// Keyed by tool name, so a set difference against the registered keys
/// is sufficient.
/// </summary>
internal sealed class DatToolSync : BackgroundService
{
    private static readonly System.TimeSpan Interval = System.TimeSpan.FromMinutes(5);

    private readonly McpServerPrimitiveCollection<McpServerTool> _served;
    private readonly DatToolHost _host;
    private readonly Dictionary<string, McpServerTool> _registered = new(System.StringComparer.Ordinal);
    /// <summary>
    /// Starts below any real generation so the first successful pass always syncs; the host's
    /// counter starts at zero and only increments.
    /// </summary>
    private long _registeredGeneration = -1;

    public DatToolSync(
        McpServerPrimitiveCollection<McpServerTool> served,
        DatToolHost host)
    {
        _served = served;
        _host = host;
    }

    protected override async System.Threading.Tasks.Task ExecuteAsync(
        System.Threading.CancellationToken stoppingToken)
    {
        // One pass runs immediately at startup, then every Interval; a tick that throws still
        // waits the full interval.
        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                await _host.EnsureCurrentAsync(stoppingToken).ConfigureAwait(false);
                var current = _host.BuildTools(out var generation);
                // The generation only moves when the engine is reloaded, so an unchanged data sha
                // costs a build but no churn in the served set.
                if (generation != _registeredGeneration)
                {
                    Sync(current);
                    // Set only after Sync returns, so a throw inside Sync leaves the old
                    // generation and the next tick retries the whole reconcile.
                    _registeredGeneration = generation;
                }
            }
            catch (System.Exception)
            {
                // Swallow and try again next tick, so the sync recovers
                // from transient DB failures.
            }

            try
            {
                await System.Threading.Tasks.Task.Delay(Interval, stoppingToken).ConfigureAwait(false);
            }
            catch (System.OperationCanceledException)
            {
                // Cancellation during the delay is the normal shutdown path, not an error.
                break;
            }
        }
    }

    /// <summary>
    /// Tolerates an empty current set: every registered tool is then removed.
    /// </summary>
    internal void Sync(IReadOnlyDictionary<string, McpServerTool> current)
    {
        // Remove stale.
        var stale = _registered.Keys.Where(n => !current.ContainsKey(n)).ToList();
        foreach (var name in stale)
        {
            _served.Remove(_registered[name]);
            _registered.Remove(name);
        }

        // Replace existing and add new.
        foreach (var kvp in current)
        {
            // Remove the earlier instance first so the served collection never holds two tools
            // under one name.
            if (_registered.TryGetValue(kvp.Key, out var previous))
                _served.Remove(previous);
            _served.Add(kvp.Value);
            _registered[kvp.Key] = kvp.Value;
        }
    }
}
