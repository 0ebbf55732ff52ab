/*
 * IO exception for plugin file errors. Its message places the detail between a prefix and suffix
 * from ResourceStrings.
 */
namespace FenraVex.Common.Plugins
{
    public sealed class PluginFileException : System.IO.IOException
    {
        public PluginFileException(string detail) : base(string.Concat(ResourceStrings.FileErrorPrefix(), detail, ResourceStrings.FileErrorSuffix()))
        {
        }
    }
}
