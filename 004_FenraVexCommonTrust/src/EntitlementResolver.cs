using System;
using System.IO;
using System.Text;

namespace FenraVex.Common.Trust
{
    /// <summary>
    /// Finds and verifies the entitlement that governs one plugin.
    /// </summary>
    public sealed class EntitlementResolver
    {
        /// <summary>The file a personal entitlement must be called on this machine.</summary>
        public const string MachineFileName = "machine.entitlement";

        /// <summary>Every entitlement file's extension — a plugin's own file and the machine file alike.</summary>
        public const string Extension = ".entitlement";

        private readonly EntitlementVerifier _verifier;

        public EntitlementResolver(EntitlementVerifier verifier)
        {
            _verifier = verifier;
        }

        /// <summary>
        /// The entitlement governing the plugin in <paramref name="pluginFolder"/>: its own
        /// file if it carries one, otherwise the machine's personal entitlement from
        /// <paramref name="dataDirectory"/> — and when neither exists, a failed result.
        /// </summary>
        public ResolvedEntitlement ForPluginFolder(string pluginFolder, string dataDirectory)
        {
            // Directory.Exists is false for a path to a file, so passing a file instead of a
            // folder ends up here.
            if (string.IsNullOrWhiteSpace(pluginFolder) || !Directory.Exists(pluginFolder))
            {
                return ResolvedEntitlement.Failed("Plugin folder does not exist");
            }

            // The folder's own name is the file's name: 904/904.entitlement.
            string folderName = new DirectoryInfo(
                pluginFolder.TrimEnd(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }))
                .Name;

            // A plugin's own file takes priority over the machine file, and when the plugin's file
            // exists the machine file is never looked at, even if the plugin's file fails to
            // verify.
            string pluginEntitlement = Path.Combine(pluginFolder, folderName + Extension);
            if (File.Exists(pluginEntitlement))
            {
                return Read(pluginEntitlement, isMachine: false);
            }

            return MachineEntitlement(dataDirectory);
        }

        /// <summary>
        /// The machine entitlement from <paramref name="dataDirectory"/>. A machine holds
        /// exactly one author key, so a directory with <i>two</i> entitlement files in it is
        /// refused rather than one of them being picked.
        /// </summary>
        public ResolvedEntitlement MachineEntitlement(string dataDirectory)
        {
            if (string.IsNullOrWhiteSpace(dataDirectory) || !Directory.Exists(dataDirectory))
            {
                return ResolvedEntitlement.Failed("This plugin has no entitlement, and there is no machine entitlement");
            }

            string[] files;
            try
            {
                // Any failure to list the directory, such as permissions or a missing path,
                // becomes a failed result rather than an exception.
                files = Directory.GetFiles(dataDirectory, "*" + Extension, SearchOption.TopDirectoryOnly);
            }
            catch (Exception)
            {
                return ResolvedEntitlement.Failed("The machine entitlement directory could not be read");
            }

            if (files.Length == 0)
            {
                return ResolvedEntitlement.Failed("This plugin has no entitlement, and there is no machine entitlement");
            }

            // Every entitlement file is counted, whatever its name, so a stray file next to
            // machine.entitlement also causes a refusal.
            if (files.Length > 1)
            {
                StringBuilder names = new StringBuilder();
                for (int i = 0; i < files.Length; i++)
                {
                    if (i > 0)
                    {
                        names.Append(", ");
                    }

                    names.Append(Path.GetFileName(files[i]));
                }

                return ResolvedEntitlement.Failed(
                    "There is more than one machine entitlement in " + dataDirectory + " (" +
                    names + "). A machine carries exactly one author key — remove all but one.");
            }

            string path = files[0];
            // The name is checked without regard to case, so "Machine.Entitlement" is accepted.
            if (!string.Equals(Path.GetFileName(path), MachineFileName, StringComparison.OrdinalIgnoreCase))
            {
                return ResolvedEntitlement.Failed(
                    "The machine entitlement must be named " + MachineFileName + ", not " + Path.GetFileName(path));
            }

            ResolvedEntitlement resolved = Read(path, isMachine: true);
            if (!resolved.IsValid)
            {
                return resolved;
            }

            // The tier is checked after verification, so a grant that is correctly signed but not
            // personal is still refused as a machine file.
            if (!string.Equals(resolved.Entitlement.Tier, "personal", StringComparison.Ordinal))
            {
                return ResolvedEntitlement.Failed(
                    "The machine entitlement must be a personal entitlement, not '" + resolved.Entitlement.Tier + "'");
            }

            return resolved;
        }

        private ResolvedEntitlement Read(string path, bool isMachine)
        {
            // The signature lives in a file beside the entitlement, with ".sig" added to the full
            // file name, for example machine.entitlement.sig.
            string signaturePath = path + ".sig";
            if (!File.Exists(signaturePath))
            {
                return ResolvedEntitlement.Failed("Entitlement " + Path.GetFileName(path) + " has no signature file beside it");
            }

            byte[] entitlementBytes;
            byte[] signatureBytes;
            try
            {
                entitlementBytes = File.ReadAllBytes(path);
                signatureBytes = File.ReadAllBytes(signaturePath);
            }
            catch (IOException)
            {
                return ResolvedEntitlement.Failed("Entitlement " + Path.GetFileName(path) + " could not be read");
            }
            catch (UnauthorizedAccessException)
            {
                return ResolvedEntitlement.Failed("Entitlement " + Path.GetFileName(path) + " could not be read");
            }

            EntitlementResult result = _verifier.Verify(entitlementBytes, signatureBytes);
            if (!result.IsValid)
            {
                return ResolvedEntitlement.Failed(result.FailureReason);
            }

            return ResolvedEntitlement.Ok(result.Entitlement, isMachine, path, result.VerifyingKeyFingerprint);
        }
    }
}
