/*
 * Thrown when a client config file cannot be parsed or edited; the message names the file.
 */
namespace FenraVex.App;

public sealed class McpConfigException : System.Exception
{
    public McpConfigException(string message)
        : base(message)
    {
    }
}
