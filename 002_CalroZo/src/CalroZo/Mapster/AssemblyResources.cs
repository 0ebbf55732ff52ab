/*
 * Reading an embedded resource of an assembly as bytes, which the files call as if the SDK held
 * it. Declared inside the namespaces of its callers, so an SDK version of the same helper does not
 * clash with it.
 */
using System.IO;
using System.Reflection;

namespace CalroZo.Mapster
{
    internal static class AssemblyResources
    {
        /// <summary>The bytes of the named manifest resource, or null when the assembly has none by that name.</summary>
        public static byte[] GetResourceBytes(this Assembly assembly, string name)
        {
            using Stream stream = assembly.GetManifestResourceStream(name);
            if (stream == null)
                return null;
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }
    }
}

namespace 챑
{
    internal static class AssemblyResources
    {
        public static byte[] GetResourceBytes(this Assembly assembly, string name) => CalroZo.Mapster.AssemblyResources.GetResourceBytes(assembly, name);
    }
}
