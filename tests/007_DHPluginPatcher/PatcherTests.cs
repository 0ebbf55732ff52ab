using System.Diagnostics;
using System.IO.Compression;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Cryptography;
using DH.PluginPatcher.Model;
using Newtonsoft.Json;
using PluginBucket;
using Xunit;

namespace DH.PluginPatcher.Tests
{
    // Runs the patcher program against the bucket stand-in, reached as its HTTPS proxy on loopback.
    public class PatcherTests : IDisposable
    {
        const string Source = "https://s3.amazonaws.com/downloads.plugin-host.example/Foo/";
        readonly string dir = Directory.CreateTempSubdirectory("patcher").FullName;

        string Plugins => Path.Combine(dir, "app", "plugins");
        string InstalledDll => Path.Combine(Plugins, "Foo", "Foo.dll");
        string InstalledMetadata => Path.Combine(Plugins, "Foo", "plugin.metadata");
        string Log => File.ReadAllText(Path.Combine(dir, "patcherlog.txt"));

        public void Dispose() => Directory.Delete(dir, true);

        // Foo is installed at `installed`; the bucket holds 1.0.0, 1.1.0 (framework 2.0+) and 1.2.0 (framework 3.0+).
        void Setup(string installed = "1.0.0", string updateSource = Source + "metadata.json", bool badChecksum = false)
        {
            var bucket = Path.Combine(dir, "bucket", "downloads.plugin-host.example", "Foo");
            Directory.CreateDirectory(bucket);
            var remote = new PluginMetadata { PluginName = "Foo", UpdateSource = updateSource, CurrentVersion = "1.2.0", AllowedVersions = [] };
            foreach (var (version, framework) in new[] { ("1.0.0", "1.0"), ("1.1.0", "2.0"), ("1.2.0", "3.0") })
            {
                var zip = Zip(version);
                File.WriteAllBytes(Path.Combine(bucket, $"Foo-{version}.zip"), zip);
                var checksum = Convert.ToHexString(SHA512.HashData(badChecksum ? [.. zip, 0] : zip));
                remote.AllowedVersions.Add(new AllowedVersion { Version = version, Url = $"{Source}Foo-{version}.zip", Checksum = checksum, MinimumFrameworkVersion = framework });
            }
            File.WriteAllText(Path.Combine(bucket, "metadata.json"), JsonConvert.SerializeObject(remote));

            Directory.CreateDirectory(Path.GetDirectoryName(InstalledDll));
            File.WriteAllBytes(InstalledDll, Dll(installed));
            remote.CurrentVersion = installed;
            File.WriteAllText(InstalledMetadata, JsonConvert.SerializeObject(remote));
        }

        static byte[] Dll(string version)
        {
            // Built the way the SDK stamps a plugin: the product version carries the source revision after a '+'.
            var assembly = new PersistedAssemblyBuilder(new AssemblyName("Foo") { Version = new Version(version) }, typeof(object).Assembly);
            assembly.SetCustomAttribute(new CustomAttributeBuilder(
                typeof(AssemblyInformationalVersionAttribute).GetConstructor([typeof(string)]), [version + "+4f2a9c1"]));
            assembly.DefineDynamicModule("Foo");
            var stream = new MemoryStream();
            assembly.Save(stream);
            return stream.ToArray();
        }

        static byte[] Zip(string version)
        {
            var stream = new MemoryStream();
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (var entry = archive.CreateEntry("plugins/Foo/Foo.dll").Open())
                entry.Write(Dll(version));
            return stream.ToArray();
        }

        (string Out, string Err) Run(string framework)
        {
            using var bucket = new BucketServer(Path.Combine(dir, "bucket"));
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(typeof(PluginMetadata).Assembly.Location);
            start.ArgumentList.Add(Plugins + Path.DirectorySeparatorChar);
            start.ArgumentList.Add(framework);
            start.Environment["https_proxy"] = $"http://127.0.0.1:{bucket.Port}";
            start.Environment["SSL_CERT_FILE"] = bucket.CertificatePath;
            start.Environment.Remove("no_proxy");
            start.Environment.Remove("NO_PROXY");
            using var process = Process.Start(start);
            var err = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000));
            return (output, err.Result);
        }

        [Fact]
        public void UpdatesToTheNewestVersionTheFrameworkAllows()
        {
            Setup();

            var (output, _) = Run("2.5");

            Assert.Equal(["1", "Foo", ""], output.Split(Environment.NewLine));
            Assert.Equal("1.1.0+4f2a9c1", FileVersionInfo.GetVersionInfo(InstalledDll).ProductVersion);
            var written = JsonConvert.DeserializeObject<PluginMetadata>(File.ReadAllText(InstalledMetadata));
            Assert.Equal("1.1.0", written.CurrentVersion);
            Assert.Equal(3, written.AllowedVersions.Count);
            Assert.Contains("3.0 is greater then currently installed", Log);
            Assert.Contains("Checksum Matches", Log);
            Assert.Contains("Updated Plugin: Foo to 1.1.0", Log);
        }

        [Theory]
        [InlineData("checksum", "Checksum Does not match!")]
        [InlineData("host", "Invalid UpdateSource: Hostname must match current cloud provider.")]
        [InlineData("bucket", "Invalid UpdateSource: Bucket must match current cloud provider.")]
        [InlineData("http", "Invalid UpdateSource: must use https.")]
        [InlineData("framework", "2.0 is greater then currently installed")]
        [InlineData("up to date", "Downloaded Metadata for: Foo")]
        public void RefusesAndLeavesThePluginAsIs(string refusal, string logged)
        {
            Setup(installed: refusal == "up to date" ? "1.2.0" : "1.0.0",
                updateSource: refusal switch
                {
                    "host" => "https://s3.example.org/downloads.plugin-host.example/Foo/metadata.json",
                    "bucket" => "https://s3.amazonaws.com/downloads.other.example/Foo/metadata.json",
                    "http" => "http://s3.amazonaws.com/downloads.plugin-host.example/Foo/metadata.json",
                    _ => Source + "metadata.json",
                },
                badChecksum: refusal == "checksum");
            var dll = File.ReadAllBytes(InstalledDll);
            var metadata = File.ReadAllText(InstalledMetadata);

            var (output, _) = Run(refusal == "framework" ? "1.5" : "2.5");

            Assert.Equal(["0", "", ""], output.Split(Environment.NewLine));
            Assert.Equal(dll, File.ReadAllBytes(InstalledDll));
            Assert.Equal(metadata, File.ReadAllText(InstalledMetadata));
            Assert.Contains(logged, Log);
            Assert.DoesNotContain("Extracting", Log);
        }
    }
}
