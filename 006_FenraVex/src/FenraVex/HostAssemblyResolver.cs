/*
 * Serves assemblies that the default load context fails to find, taking them from the directory
 * this assembly was loaded from. Each candidate file must first pass PluginAssemblyVerifier in
 * HostAssembly mode. Register hooks Resolve onto the default context's Resolving event. Resolve
 * maps a simple name to "<name>.dll" in that directory and reuses a copy already in the host's
 * load context before loading a new one into it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using log4net;

namespace FenraVex;

internal static class HostAssemblyResolver
{
    private static readonly ILog Log = LogManager.GetLogger("HostAsmResolver");

    /// <summary>
    /// Null or empty when this assembly has no file location, and then Resolve returns null for
    /// every request.
    /// </summary>
    private static readonly string HostDirectory =
        Path.GetDirectoryName(typeof(HostAssemblyResolver).Assembly.Location);

    private static readonly AssemblyLoadContext HostLoadContext =
        AssemblyLoadContext.GetLoadContext(typeof(HostAssemblyResolver).Assembly) ?? AssemblyLoadContext.Default;

    private static int registered;

    public static void Register()
    {
        // Exchange makes the subscription happen once, even when several threads call Register at
        // the same time.
        if (Interlocked.Exchange(ref registered, 1) == 0)
        {
            AssemblyLoadContext.Default.Resolving += (ctx, name) => Resolve(ctx, name.Name);
        }
    }

    public static Assembly Resolve(AssemblyLoadContext a, string b)
    {
        if (string.IsNullOrEmpty(HostDirectory) || string.IsNullOrEmpty(b))
        {
            return null;
        }

        string text = Path.Combine(HostDirectory, b + ".dll");
        if (!File.Exists(text))
        {
            return null;
        }

        try
        {
            // The verification stream is disposed before loading, so the file is no longer held
            // open when the load context reads it.
            using (FileStream stream = new FileStream(text, FileMode.Open, FileAccess.Read))
            {
                if (!PluginAssemblyVerifier.IsSafe(stream, PluginAssemblyVerifier.VerificationMode.HostAssembly))
                {
                    Log.Error(text + ": " + PluginAssemblyVerifier.SecurityViolationMessage + ".");
                    return null;
                }
            }

            // Reusing an already loaded copy keeps a single instance per simple name in the host
            // context.
            Assembly assembly = FindLoaded(b) ?? HostLoadContext.LoadFromAssemblyPath(text);
            Log.Debug("Served DH-shipped '" + b + "' (requested via the " +
                (a == AssemblyLoadContext.Default ? "default" : "plugin") + " context).");
            return assembly;
        }
        catch (Exception exception)
        {
            Log.Warn("Unable to serve DH-shipped assembly '" + b + "' from " + HostDirectory, exception);
            return null;
        }
    }

    public static Assembly FindLoaded(string a)
    {
        // Simple names are compared case-insensitively, so a request for "Foo" matches a loaded
        // "foo".
        return HostLoadContext.Assemblies.FirstOrDefault(
            assembly => string.Equals(assembly.GetName().Name, a, StringComparison.OrdinalIgnoreCase));
    }
}
