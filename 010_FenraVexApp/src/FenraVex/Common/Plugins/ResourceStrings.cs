// Hidden-string accessor for PluginFileException: each member returns an opaque key, its own name.
namespace FenraVex.Common.Plugins
{
    internal static class ResourceStrings
    {
        internal static string FileErrorPrefix() => nameof(FileErrorPrefix);
        internal static string FileErrorSuffix() => nameof(FileErrorSuffix);
    }
}
