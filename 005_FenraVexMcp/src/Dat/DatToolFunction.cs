using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.AI;

namespace FenraVex.Mcp.Dat;

/// <summary>
/// Minimal <see cref="AIFunction"/> adapter that lets the MCP framework
/// call into <see cref="DatEngine.Execute"/>. The function owns its JSON
/// schema and invoke delegate; name/description come from the DAT tool block.
/// </summary>
internal sealed class DatToolFunction : AIFunction
{
    private readonly string _name;
    private readonly string _description;
    private readonly JsonElement _schema;

    /// <summary>
    /// Receives the raw argument dictionary; conversion to DatEngine types happens inside the
    /// delegate.
    /// </summary>
    private readonly Func<AIFunctionArguments?, ValueTask<object?>> _invoke;

    public DatToolFunction(
        string name,
        string description,
        JsonElement schema,
        Func<AIFunctionArguments?, ValueTask<object?>> invoke)
    {
        _name = name;
        _description = description;
        _schema = schema;
        _invoke = invoke;
    }

    public override string Name => _name;
    public override string Description => _description;
    /// <summary>
    /// Returned as built, so the schema advertised to clients is exactly what DatToolHost produced.
    /// </summary>
    public override JsonElement JsonSchema => _schema;

    /// <summary>
    /// The cancellation token is not forwarded to the delegate, so a running DAT query is not
    /// cancelled by it.
    /// </summary>
    protected override ValueTask<object?> InvokeCoreAsync(
        AIFunctionArguments? arguments,
        CancellationToken cancellationToken)
    {
        return _invoke(arguments);
    }
}
