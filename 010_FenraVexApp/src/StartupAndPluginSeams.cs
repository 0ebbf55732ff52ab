using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
using FenraVex.App.Configuration;
using FenraVex.Common.Trust;
using Newtonsoft.Json;

namespace FenraVex.App;

// The startup check's collaborators (StartupChecker.cs) and the update service (UpdateService.cs).

/// <summary>The startup readiness check.</summary>
public interface IStartupChecker
{
	Task<StartupReport> RunAsync();
}

/// <summary>The app update service: version, can check, channel, check, apply.</summary>
public interface IUpdateService
{
	string CurrentVersion();

	bool CanCheckForUpdates();

	string Channel();

	Task<UpdateCheckResult> CheckForUpdatesAsync();

	Task DownloadAndApplyAsync();
}

/// <summary>Result of an update check: available, none, failed, not supported.</summary>
public enum UpdateCheckResult
{
	쪭,
	쫶,
	쬏,
	쫑
}

/// <summary>The app's settings.</summary>
public interface ISettingsService
{
	AppPreferences GetPreferences();
}

/// <summary>The known game installations.</summary>
public interface IInstallDirectories
{
	IReadOnlyList<IInstallDirectory> GetDirectories();
}

/// <summary>One game installation; 쪭 is its folder.</summary>
public interface IInstallDirectory
{
	string GetPath();
}

/// <summary>The companion library in an installation: its state, and installing it.</summary>
public interface ICompanionInstaller
{
	CompanionStatus GetStatus(IInstallDirectory directory);

	void Install(IInstallDirectory directory);
}

/// <summary>Companion state: fine, needs installing, version the host refuses.</summary>
public enum CompanionStatus
{
	쪭,
	쫶,
	쪠
}

/// <summary>Finds running processes by name.</summary>
public interface IProcessLocator
{
	IReadOnlyList<Process> GetProcessesByName(string name);
}

public sealed class ProcessLocator : IProcessLocator
{
	public IReadOnlyList<Process> GetProcessesByName(string name) => Process.GetProcessesByName(name);
}

/// <summary>Refreshes and probes the revocation list before trust decisions.</summary>
public interface IRevocationProbe
{
	ProbeOutcome Probe();
}

/// <summary>Probe outcome: 쪭 and 쫶 are fine; 쫑 blocks every plugin; the rest are problems.</summary>
public enum ProbeOutcome
{
	쪭,
	쫶,
	쬏,
	쫑,
	쪠,
	쫐,
	쫈
}

/// <summary>
/// The probe this machine can run: the revocation list is reloaded from its files; an unusable
/// list refuses every plugin, so it blocks.
/// </summary>
public sealed class RevocationProbe : IRevocationProbe
{
	private readonly RevocationStore store;

	public RevocationProbe(RevocationStore store)
	{
		this.store = store;
	}

	public ProbeOutcome Probe()
	{
		store.Reload();
		return store.IsUsable ? ProbeOutcome.쫶 : ProbeOutcome.쫑;
	}
}

/// <summary>The published revocation feed.</summary>
public interface IRevocationFeed
{
	IRevocationFeedResult Fetch();

	string 쪭();
}

/// <summary>A revocation feed result: fetched, verified, problem, warning for the user.</summary>
public interface IRevocationFeedResult
{
	bool Fetched();

	bool Verified();

	string Problem();

	string UserWarning();
}

// The plugin pipeline (Services/Plugins/PluginPipeline.cs).

/// <summary>The installed plugins.</summary>
public interface IPluginCatalog
{
	IReadOnlyList<LoadedPlugin> Scan();
}

/// <summary>The plugin file system.</summary>
public interface IPluginFiles
{
	bool DirectoryExists(string directory);

	IReadOnlyList<string> GetDirectories(string directory);

	bool FileExists(string path);

	string ReadAllText(string path);

	IReadOnlyList<string> GetFiles(string directory);

	byte[] ReadAllBytes(string path);

	void CreateDirectory(string directory);

	void MarkExecutable(string path);
}

public sealed class PluginFileSystem : IPluginFiles
{
	public bool DirectoryExists(string directory) => Directory.Exists(directory);

	public IReadOnlyList<string> GetDirectories(string directory) => Directory.GetDirectories(directory);

	public bool FileExists(string path) => File.Exists(path);

	public string ReadAllText(string path) => File.ReadAllText(path);

	public IReadOnlyList<string> GetFiles(string directory) => Directory.GetFiles(directory);

	public byte[] ReadAllBytes(string path) => File.ReadAllBytes(path);

	public void CreateDirectory(string directory) => Directory.CreateDirectory(directory);

	/// <summary>Marks an extracted helper program as runnable (the Windows path needs nothing).</summary>
	public void MarkExecutable(string path)
	{
		if (!OperatingSystem.IsWindows())
		{
			File.SetUnixFileMode(path, File.GetUnixFileMode(path) | UnixFileMode.UserExecute);
		}
	}
}

/// <summary>
/// One installed plugin, as the scanner finds it and the Plugins rows show it (the rows' LoadedPlugin).
/// </summary>
public sealed class LoadedPlugin
{
	private string name;
	private string version;
	private string folder;
	private bool hasMetadata;
	private string authorName;
	private string authorId;
	private string tier;
	private string displayName;
	private string description;
	private string pluginId;
	private string standaloneApp;
	private byte[] icon;
	private string entryFile;
	private string entryPath;
	private string standaloneArguments;
	private bool entryExists;
	private string assemblyVersion;
	private bool authorized;
	private string refusalReason;

	public void SetName(string value) => name = value;
	public void SetVersion(string value) => version = value;
	public void SetFolder(string value) => folder = value;
	public string GetFolder() => folder;
	public void SetHasMetadata(bool value) => hasMetadata = value;
	public void SetAuthorName(string value) => authorName = value;
	public void SetAuthorId(string value) => authorId = value;
	public void SetTier(string value) => tier = value;
	public void SetDisplayName(string value) => displayName = value;
	public void SetDescription(string value) => description = value;
	public void SetPluginId(string value) => pluginId = value;
	public string GetPluginId() => pluginId;
	public void SetStandaloneApp(string value) => standaloneApp = value;
	public void SetIcon(byte[] value) => icon = value;
	public void SetEntryFile(string value) => entryFile = value;
	public void SetEntryPath(string value) => entryPath = value;
	public void SetStandaloneArguments(string value) => standaloneArguments = value;
	public void SetEntryExists(bool value) => entryExists = value;
	public void SetAssemblyVersion(string value) => assemblyVersion = value;

	/// <summary>The plugin's entry library, named by its package signature; null without one.</summary>
	public string GetEntryPath() => entryPath;
	public string GetDllPath() => entryPath;
	public void SetAuthorized(bool value) => authorized = value;
	public bool Authorized() => authorized;
	public void SetLoadRefusalReason(string value) => refusalReason = value;

	public string GetName() => name;
	public string GetDisplayName() => displayName;
	public string GetVersion() => version;
	public bool HasMetadata() => hasMetadata;
	public string GetAssemblyVersion() => assemblyVersion;
	public string GetDescription() => description;
	public string GetId() => pluginId;
	public byte[] GetIconBytes() => icon;
	public string GetAuthor() => authorName;
	public string GetImporter() => authorId;
	public string GetTier() => tier;
	public string GetStandaloneAppPath() => standaloneApp;
	public string GetStandaloneAppArguments() => standaloneArguments;
	public string GetResolvedStandaloneAppPath() => standaloneApp == null || folder == null ? standaloneApp : Path.Combine(folder, standaloneApp);
	public bool StandaloneAppExists() => File.Exists(GetResolvedStandaloneAppPath());
	public bool IsAuthorized() => authorized;
	public string GetLoadRefusalReason() => refusalReason;
}

/// <summary>A plugin's package-signature envelope: what its author declared for the package.</summary>
public sealed class PackageEnvelope
{
	public string DisplayName { get; set; }
	public string Description { get; set; }
	public string PluginId { get; set; }
	public string StandaloneApp { get; set; }
	public byte[] Icon { get; set; }
	public string EntryFile { get; set; }
	public string StandaloneArguments { get; set; }
	public string AssemblyVersion { get; set; }

	private string source;

	public string GetDisplayName() => DisplayName;
	public string GetDescription() => Description;
	public string GetPluginId() => PluginId;
	public string GetStandaloneApp() => StandaloneApp;
	public byte[] GetIcon() => Icon;
	public string GetEntryFile() => EntryFile;
	public string GetStandaloneArguments() => StandaloneArguments;
	public string GetAssemblyVersion() => AssemblyVersion;
	public void SetSource(string path) => source = path;
}

/// <summary>Reads an envelope; null when the bytes are not one.</summary>
public static class PackageEnvelopeReader
{
	public static PackageEnvelope Read(byte[] bytes)
	{
		try
		{
			PackageEnvelope envelope = JsonConvert.DeserializeObject<PackageEnvelope>(System.Text.Encoding.UTF8.GetString(bytes));
			return envelope == null || string.IsNullOrWhiteSpace(envelope.EntryFile) ? null : envelope;
		}
		catch (JsonException)
		{
			return null;
		}
	}
}

/// <summary>
/// The entitlement a plugin folder holds (&lt;F&gt;/&lt;F&gt;.entitlement with its .sig, and the
/// author key &lt;F&gt;.pem), verified against the issuer keys.
/// </summary>
public static class FolderEntitlement
{
	public static FolderEntitlementResult Verify(IPluginFiles fileSystem, LoadedPlugin plugin, IReadOnlyList<string> issuerKeys)
	{
		string folder = plugin.GetFolder();
		string name = Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
		string entitlementPath = Path.Combine(folder, name + EntitlementResolver.Extension);
		if (!fileSystem.FileExists(entitlementPath))
		{
			return new FolderEntitlementResult(null, null, true, "This plugin has no entitlement.");
		}
		if (!fileSystem.FileExists(entitlementPath + ".sig"))
		{
			return new FolderEntitlementResult(null, null, false, "This plugin's entitlement is not signed.");
		}
		EntitlementResult result = new EntitlementVerifier(issuerKeys).Verify(fileSystem.ReadAllBytes(entitlementPath), fileSystem.ReadAllBytes(entitlementPath + ".sig"));
		if (!result.IsValid)
		{
			return new FolderEntitlementResult(null, null, false, result.FailureReason);
		}
		string pemPath = Path.Combine(folder, name + ".pem");
		return new FolderEntitlementResult(result.Entitlement, fileSystem.FileExists(pemPath) ? fileSystem.ReadAllText(pemPath) : null, false, null);
	}
}

/// <summary>A plugin folder's verified entitlement: valid, the entitlement, absent, message, author key.</summary>
public sealed class FolderEntitlementResult
{
	private readonly Entitlement entitlement;
	private readonly string authorPem;
	private readonly bool absent;
	private readonly string message;

	public FolderEntitlementResult(Entitlement entitlement, string authorPem, bool absent, string message)
	{
		this.entitlement = entitlement;
		this.authorPem = authorPem;
		this.absent = absent;
		this.message = message;
	}

	public bool IsValid() => entitlement != null;
	public Entitlement GetEntitlement() => entitlement;
	public bool IsAbsent() => absent;
	public string GetMessage() => message;
	public string GetAuthorPem() => authorPem;
}

/// <summary>Fetches a URL's bytes; null when it cannot be had.</summary>
public interface IDownloader
{
	byte[] Download(string url);
}

public sealed class HttpDownloader : IDownloader
{
	private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

	public byte[] Download(string url)
	{
		try
		{
			using HttpResponseMessage response = Client.GetAsync(url).GetAwaiter().GetResult();
			return response.IsSuccessStatusCode ? response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult() : null;
		}
		catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is InvalidOperationException || ex is UriFormatException)
		{
			return null;
		}
	}
}

/// <summary>Whether the target version is newer than the current one.</summary>
public static class VersionCheck
{
	public static bool IsNewer(string target, string current)
	{
		if (!Version.TryParse(target, out Version t))
		{
			return false;
		}
		return !Version.TryParse(current, out Version c) || t > c;
	}
}

/// <summary>Installs a plugin package.</summary>
public interface IPluginInstaller
{
	PluginInstallResult Install(byte[] package);
}

/// <summary>Install outcome; each value also stands under the name the Plugins section uses.</summary>
public enum PluginInstallResult
{
	쪭 = 0, Installed = 0,
	쬏 = 1, NoInstallationPath = 1,
	쫶 = 2, InvalidBundle = 2,
	쫑 = 3, NotAuthorized = 3,
	쫃 = 4, RevocationListUnavailable = 4,
	쫐 = 5, Revoked = 5,
	쪠 = 6, ContentsDoNotMatchSignedManifest = 6,
	쪤 = 7, PublishedByADifferentAuthor = 7,
	쫈 = 8, WriteFailed = 8
}

/// <summary>Lists and extracts a zip package.</summary>
public interface IPackageWriter
{
	IReadOnlyList<string> ListEntries(byte[] package);

	void Extract(byte[] package, string directory, bool overwrite);
}

public sealed class ZipPackageWriter : IPackageWriter
{
	public IReadOnlyList<string> ListEntries(byte[] package)
	{
		using ZipArchive zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read);
		List<string> names = new List<string>();
		foreach (ZipArchiveEntry entry in zip.Entries)
		{
			names.Add(entry.FullName);
		}
		return names;
	}

	/// <summary>
	/// Extracts into the directory; the package's top folder, when it is the directory's own name,
	/// is not repeated. An entry that would land outside the directory refuses the whole package.
	/// </summary>
	public void Extract(byte[] package, string directory, bool overwrite)
	{
		string root = Path.GetFullPath(directory) + Path.DirectorySeparatorChar;
		string top = Path.GetFileName(directory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)) + "/";
		using ZipArchive zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read);
		List<(ZipArchiveEntry, string)> targets = new List<(ZipArchiveEntry, string)>();
		foreach (ZipArchiveEntry entry in zip.Entries)
		{
			string name = entry.FullName.Replace('\\', '/');
			if (name.StartsWith(top, StringComparison.OrdinalIgnoreCase))
			{
				name = name.Substring(top.Length);
			}
			if (name.Length == 0 || name.EndsWith('/'))
			{
				continue;
			}
			string target = Path.GetFullPath(Path.Combine(root, name));
			if (!target.StartsWith(root, StringComparison.Ordinal))
			{
				throw new InvalidOperationException(entry.FullName);
			}
			targets.Add((entry, target));
		}
		foreach ((ZipArchiveEntry entry, string target) in targets)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			entry.ExtractToFile(target, overwrite);
		}
	}

	internal static byte[] Read(byte[] package, string entryName)
	{
		using ZipArchive zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read);
		foreach (ZipArchiveEntry entry in zip.Entries)
		{
			if (string.Equals(entry.FullName.Replace('\\', '/'), entryName, StringComparison.OrdinalIgnoreCase))
			{
				using Stream stream = entry.Open();
				using MemoryStream buffer = new MemoryStream();
				stream.CopyTo(buffer);
				return buffer.ToArray();
			}
		}
		return null;
	}
}

/// <summary>
/// The package's signature: its top folder &lt;F&gt; holds &lt;F&gt;.entitlement and its .sig, which
/// must verify against the issuer keys.
/// </summary>
public static class PackageSignature
{
	public static PackageSignatureResult Read(IPackageWriter writer, byte[] package, IReadOnlyList<string> issuerKeys)
	{
		foreach (string name in writer.ListEntries(package))
		{
			string[] parts = name.Replace('\\', '/').Split('/');
			if (parts.Length != 2 || parts[1] != parts[0] + EntitlementResolver.Extension)
			{
				continue;
			}
			byte[] signature = ZipPackageWriter.Read(package, name + ".sig");
			if (signature == null)
			{
				return new PackageSignatureResult(null, null, parts[0]);
			}
			EntitlementResult result = new EntitlementVerifier(issuerKeys).Verify(ZipPackageWriter.Read(package, name), signature);
			return result.IsValid ? new PackageSignatureResult(result.Entitlement, result.VerifyingKeyFingerprint, parts[0]) : new PackageSignatureResult(null, null, parts[0]);
		}
		return new PackageSignatureResult(null, null, null);
	}
}

/// <summary>A package's signature: valid, the entitlement, the issuer key fingerprint, its folder name.</summary>
public sealed class PackageSignatureResult
{
	private readonly Entitlement entitlement;
	private readonly string issuerFingerprint;
	private readonly string folderName;

	public PackageSignatureResult(Entitlement entitlement, string issuerFingerprint, string folderName)
	{
		this.entitlement = entitlement;
		this.issuerFingerprint = issuerFingerprint;
		this.folderName = folderName;
	}

	public bool IsValid() => entitlement != null;
	public Entitlement GetEntitlement() => entitlement;
	public string GetIssuerFingerprint() => issuerFingerprint;
	public string GetFolderName() => folderName;
}

/// <summary>
/// Checks the package against its author-signed bundle manifest (&lt;F&gt;.manifest, .manifest.sig,
/// key &lt;F&gt;.pem whose fingerprint the entitlement names): every file listed, every hash equal.
/// </summary>
public static class PackageManifestCheck
{
	public static ManifestCheckResult Check(IPackageWriter writer, byte[] package, Entitlement entitlement, string folderName)
	{
		string prefix = folderName + "/";
		byte[] manifestBytes = ZipPackageWriter.Read(package, prefix + folderName + ".manifest");
		byte[] signature = ZipPackageWriter.Read(package, prefix + folderName + ".manifest.sig");
		byte[] pem = ZipPackageWriter.Read(package, prefix + folderName + ".pem");
		if (manifestBytes == null || signature == null || pem == null)
		{
			return new ManifestCheckResult(ManifestCheckStatus.쫶, false);
		}
		string authorPem = System.Text.Encoding.UTF8.GetString(pem);
		if (!string.Equals(PublicKeyFingerprint.FromPem(authorPem), entitlement.AuthorKeyFingerprint, StringComparison.OrdinalIgnoreCase))
		{
			return new ManifestCheckResult(ManifestCheckStatus.쬏, false);
		}
		BundleManifestResult verified = new BundleManifestVerifier(authorPem).Verify(manifestBytes, signature);
		if (!verified.IsValid)
		{
			return new ManifestCheckResult(ManifestCheckStatus.쬏, false);
		}
		HashSet<string> trustFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			folderName + EntitlementResolver.Extension, folderName + EntitlementResolver.Extension + ".sig",
			folderName + ".manifest", folderName + ".manifest.sig", folderName + ".pem"
		};
		Dictionary<string, string> listed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		foreach (BundleManifestEntry entry in verified.Manifest.Entries)
		{
			listed[BundleManifestReader.NormalizePath(entry.Path)] = entry.Sha256;
		}
		foreach (string name in writer.ListEntries(package))
		{
			string relative = name.Replace('\\', '/');
			if (!relative.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || relative.EndsWith('/'))
			{
				return new ManifestCheckResult(ManifestCheckStatus.쬏, false);
			}
			relative = relative.Substring(prefix.Length);
			if (trustFiles.Contains(relative))
			{
				continue;
			}
			if (!listed.TryGetValue(BundleManifestReader.NormalizePath(relative), out string hash)
				|| !string.Equals(hash, BundleManifestReader.Sha256Hex(ZipPackageWriter.Read(package, name)), StringComparison.OrdinalIgnoreCase))
			{
				return new ManifestCheckResult(ManifestCheckStatus.쬏, false);
			}
		}
		return new ManifestCheckResult(ManifestCheckStatus.쪭, true);
	}
}

/// <summary>The manifest check: its status and whether the contents match.</summary>
public sealed class ManifestCheckResult
{
	private readonly ManifestCheckStatus status;
	private readonly bool matches;

	public ManifestCheckResult(ManifestCheckStatus status, bool matches)
	{
		this.status = status;
		this.matches = matches;
	}

	public ManifestCheckStatus GetStatus() => status;
	public bool ContentsMatch() => matches;
}

/// <summary>Manifest check status: checked, package malformed, contents differ.</summary>
public enum ManifestCheckStatus
{
	쪭,
	쫶,
	쬏
}
