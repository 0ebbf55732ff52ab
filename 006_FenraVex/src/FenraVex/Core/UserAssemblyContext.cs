using System;
using System.IO;
using System.Runtime.Loader;
using FenraVex.Common.Trust;
using log4net;
using System.Reflection;

namespace FenraVex.Core
{
    /// <summary>
    /// Collectible, so the plugin's assemblies can be released when it is unloaded.
    /// </summary>
    internal class UserAssemblyContext : AssemblyLoadContext
    {
        private static readonly ILog Log = LogManager.GetLogger("UAC");
        private readonly ManifestGate _gate;
        string m_sPluginPath;

        /// <summary>Every disk assembly the runtime loads for this plugin is
        /// verified against its signed bundle manifest first.</summary>
        public UserAssemblyContext(string sPluginPath, ManifestGate gate)
            : base(isCollectible: true)
        {
            m_sPluginPath = sPluginPath;
            _gate = gate;
        }

        public string PluginPath
        {
            get { return m_sPluginPath; }
        }

        protected override Assembly Load(AssemblyName name)
        {
            // Host-provided names never load from the plugin folder. Plugin and host then share
            // the same types for them.
            if (PluginCatalog.HostProvidedAssemblies.Contains(name.Name))
            {
                // Host-provided: prefer the host's own copy.
                Assembly local = HostAssemblyResolver.FindLoaded(name.Name);
                if (local != null)
                    return local;

                try { return Assembly.Load(name); }       // last resort
                catch (Exception ex)
                {
                    Log.Warn($"Host-provided assembly {name.Name} could not be resolved from DH's context.", ex);
                    return null;
                }
            }
            var dll = Path.Combine(m_sPluginPath, name.Name + ".dll");
            if (File.Exists(dll))
            {
                // Only a manifest-listed dependency may load: nothing in
                // the plugin folder escapes the signed bundle.
                if (_gate == null || !_gate.IsResolvable(dll))
                {
                    Log.Error(
                        $"{dll} is not in this plugin's signed bundle manifest with matching contents; " +
                        $"refusing to resolve {name.Name}.");
                    return null;
                }
                try
                {
                    // The stream that passes the security policy is the same one loaded below, so
                    // the file is not reopened in between.
                    using (var dependencyStream = new FileStream(dll, FileMode.Open, FileAccess.Read))
                    {
                        // Dependencies pass the host-assembly check: the unverifiable-code mark is allowed, forbidden
                        // P/Invokes and APIs are not.
                        if (!PluginAssemblyVerifier.IsSafe(dependencyStream, PluginAssemblyVerifier.VerificationMode.HostAssembly))
                        {
                            Log.Error($"{dll}: plugin violates FenraVex security constraints.");
                            Console.WriteLine($"{dll}: plugin violates FenraVex security constraints.");
                            return null;
                        }

                        // Load into this collectible context.
                        return LoadFromStream(dependencyStream);
                    }
                }
                catch (Exception ex)
                {
                    // After a load failure, resolution falls through to the host below instead of
                    // returning.
                    Log.Warn($"Unable to load dependency in {m_sPluginPath}: {name.Name}", ex);
                }
            }

            // Not in the plugin's own folder: let the host resolve it for this context.
            Assembly tpa = HostAssemblyResolver.Resolve(this, name.Name);
            if (tpa != null)
                return tpa;

            // Returning null hands resolution back to the runtime's default rules.
            return null;
        }
    }
}
