using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using FenraVex.Common.Trust;
using FenraVex.Core;
using Xunit;

namespace FenraVex.Tests
{
    public class LoaderTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fv-plugin-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private BundleManifest ManifestOf(params string[] files)
        {
            var entries = new List<BundleManifestEntry>();
            foreach (string file in files)
                entries.Add(new BundleManifestEntry { Path = Path.GetFileName(file), Sha256 = Convert.ToHexString(SHA256.HashData(File.ReadAllBytes(file))).ToLowerInvariant() });
            return new BundleManifest { FormatVersion = 1, PluginName = Path.GetFileName(folder), Entries = entries };
        }

        [Fact]
        public void Verifier_RefusesALibraryThatReadsOtherProcesses()
        {
            string safe = TestAssemblies.Write(folder, "Plain");
            string unsafeLibrary = TestAssemblies.Write(folder, "Reader", readsOtherProcesses: true);
            Assert.True(PluginAssemblyVerifier.IsSafe(safe));
            Assert.False(PluginAssemblyVerifier.IsSafe(unsafeLibrary));
            // Not a .NET image at all.
            string junk = Path.Combine(folder, "junk.dll");
            File.WriteAllBytes(junk, new byte[] { 1, 2, 3 });
            Assert.False(PluginAssemblyVerifier.IsSafe(junk));
        }

        [Fact]
        public void PluginContext_LoadsOnlyDependenciesListedInTheManifest()
        {
            string listed = TestAssemblies.Write(folder, "Listed");
            string unlisted = TestAssemblies.Write(folder, "Unlisted");
            var context = new UserAssemblyContext(folder, new ManifestGate(ManifestOf(listed), folder));
            try
            {
                Assert.Equal("Listed", context.LoadFromAssemblyName(new AssemblyName("Listed")).GetName().Name);
                Assert.Throws<FileNotFoundException>(() => context.LoadFromAssemblyName(new AssemblyName("Unlisted")));
            }
            finally
            {
                context.Unload();
            }
        }

        [Fact]
        public void PluginContext_LoadsAnUnverifiableDependencyButNotOneWithAForbiddenPInvoke()
        {
            string marked = TestAssemblies.Write(folder, "Marked", unverifiable: true);
            string markedReader = TestAssemblies.Write(folder, "MarkedReader", readsOtherProcesses: true, unverifiable: true);
            // A trusted vendor's public key copied into an unsigned library earns it no pass.
            string copiedKeyReader = TestAssemblies.Write(folder, "CopiedKeyReader", readsOtherProcesses: true, publicKey: typeof(object).Assembly.GetName().GetPublicKey());
            var context = new UserAssemblyContext(folder, new ManifestGate(ManifestOf(marked, markedReader, copiedKeyReader), folder));
            try
            {
                Assert.Equal("Marked", context.LoadFromAssemblyName(new AssemblyName("Marked")).GetName().Name);
                Assert.Throws<FileNotFoundException>(() => context.LoadFromAssemblyName(new AssemblyName("MarkedReader")));
                Assert.Throws<FileNotFoundException>(() => context.LoadFromAssemblyName(new AssemblyName("CopiedKeyReader")));
            }
            finally
            {
                context.Unload();
            }
        }

        [Fact]
        public void PluginContext_RefusesAListedDependencyThatChangedOrIsUnsafe()
        {
            string changed = TestAssemblies.Write(folder, "Changed");
            BundleManifest manifest = ManifestOf(changed);
            File.AppendAllText(changed, "tampered");
            string reader = TestAssemblies.Write(folder, "Reader", readsOtherProcesses: true);
            manifest.Entries.AddRange(ManifestOf(reader).Entries);
            var context = new UserAssemblyContext(folder, new ManifestGate(manifest, folder));
            try
            {
                Assert.Throws<FileNotFoundException>(() => context.LoadFromAssemblyName(new AssemblyName("Changed")));
                Assert.Throws<FileNotFoundException>(() => context.LoadFromAssemblyName(new AssemblyName("Reader")));
            }
            finally
            {
                context.Unload();
            }
        }
    }
}
