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

namespace 쪭;

// The startup check's collaborators (_.cs) and the update service (_.3.cs).

/// <summary>The startup readiness check.</summary>
public interface 쫪
{
	Task<쫩> 쪭();
}

/// <summary>The app update service: version, can check, channel, check, apply.</summary>
public interface 쫜
{
	string 쪭();

	bool 쫶();

	string 쬏();

	Task<쬏> 쫑();

	Task 쪠();
}

/// <summary>Result of an update check: available, none, failed, not supported.</summary>
public enum 쬏
{
	쪭,
	쫶,
	쬏,
	쫑
}

/// <summary>The app's settings.</summary>
public interface 쪩
{
	AppPreferences 쪭();
}

/// <summary>The known game installations.</summary>
public interface 쬐
{
	IReadOnlyList<쬅> 쪭();
}

/// <summary>One game installation; 쪭 is its folder.</summary>
public interface 쬅
{
	string 쪭();
}

/// <summary>The companion library in an installation: its state, and installing it.</summary>
public interface 쫀
{
	쪯 쪭(쬅 directory);

	void 쬏(쬅 directory);
}

/// <summary>Companion state: fine, needs installing, version the host refuses.</summary>
public enum 쪯
{
	쪭,
	쫶,
	쪠
}

/// <summary>Finds running processes by name.</summary>
public interface 쫲
{
	IReadOnlyList<Process> 쪭(string name);
}

public sealed class ProcessLocator : 쫲
{
	public IReadOnlyList<Process> 쪭(string name) => Process.GetProcessesByName(name);
}

/// <summary>Refreshes and probes the revocation list before trust decisions.</summary>
public interface 쬑
{
	쫺 쪭();
}

/// <summary>Probe outcome: 쪭 and 쫶 are fine; 쫑 blocks every plugin; the rest are problems.</summary>
public enum 쫺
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
public sealed class RevocationProbe : 쬑
{
	private readonly RevocationStore store;

	public RevocationProbe(RevocationStore store)
	{
		this.store = store;
	}

	public 쫺 쪭()
	{
		store.Reload();
		return store.IsUsable ? 쫺.쫶 : 쫺.쫑;
	}
}

/// <summary>The published revocation feed.</summary>
public interface 쪤
{
	쫃 쫶();

	string 쪭();
}

/// <summary>A revocation feed result: fetched, verified, problem, warning for the user.</summary>
public interface 쫃
{
	bool 쪭();

	bool 쬏();

	string 쫶();

	string 쫑();
}

// The plugin pipeline (Services/Plugins/____.cs).

/// <summary>The installed plugins.</summary>
public interface 쪾
{
	IReadOnlyList<쫷> 쪭();
}

/// <summary>The plugin file system.</summary>
public interface 쪳
{
	bool 쫃(string directory);

	IReadOnlyList<string> 쪤(string directory);

	bool 쪭(string path);

	string 쫶(string path);

	IReadOnlyList<string> 쫤(string directory);

	byte[] 쫑(string path);

	void 쬏(string directory);

	void 쪠(string path);
}

public sealed class PluginFileSystem : 쪳
{
	public bool 쫃(string directory) => Directory.Exists(directory);

	public IReadOnlyList<string> 쪤(string directory) => Directory.GetDirectories(directory);

	public bool 쪭(string path) => File.Exists(path);

	public string 쫶(string path) => File.ReadAllText(path);

	public IReadOnlyList<string> 쫤(string directory) => Directory.GetFiles(directory);

	public byte[] 쫑(string path) => File.ReadAllBytes(path);

	public void 쬏(string directory) => Directory.CreateDirectory(directory);

	/// <summary>Marks an extracted helper program as runnable (the Windows path needs nothing).</summary>
	public void 쪠(string path)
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
public sealed class 쫷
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

	public void 쪭(string value) => name = value;
	public void 쫶(string value) => version = value;
	public void 쬏(string value) => folder = value;
	public string 쬏() => folder;
	public void 쪭(bool value) => hasMetadata = value;
	public void 쫑(string value) => authorName = value;
	public void 쪠(string value) => authorId = value;
	public void 쫐(string value) => tier = value;
	public void 쫈(string value) => displayName = value;
	public void 쫃(string value) => description = value;
	public void 쪤(string value) => pluginId = value;
	public string 쪤() => pluginId;
	public void 쫤(string value) => standaloneApp = value;
	public void 쪭(byte[] value) => icon = value;
	public void 쬘(string value) => entryFile = value;
	public void 쬊(string value) => entryPath = value;
	public void 쫮(string value) => standaloneArguments = value;
	public void 쫶(bool value) => entryExists = value;
	public void 쫝(string value) => assemblyVersion = value;

	/// <summary>The plugin's entry library, named by its package signature; null without one.</summary>
	public string 쫝() => entryPath;
	public string 쪯() => entryPath;
	public void 쬏(bool value) => authorized = value;
	public bool 쫀() => authorized;
	public void 쪱(string value) => refusalReason = value;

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
public sealed class 쫏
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

	public string 쫶() => DisplayName;
	public string 쪭() => Description;
	public string 쫃() => PluginId;
	public string 쪤() => StandaloneApp;
	public byte[] 쫑() => Icon;
	public string 쪠() => EntryFile;
	public string 쫐() => StandaloneArguments;
	public string 쫈() => AssemblyVersion;
	public void 쫐(string path) => source = path;
}

/// <summary>Reads an envelope; null when the bytes are not one.</summary>
public static class 쬋
{
	public static 쫏 쪭(byte[] bytes)
	{
		try
		{
			쫏 envelope = JsonConvert.DeserializeObject<쫏>(System.Text.Encoding.UTF8.GetString(bytes));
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
public static class 쫍
{
	public static 쬔 쪭(쪳 fileSystem, 쫷 plugin, IReadOnlyList<string> issuerKeys)
	{
		string folder = plugin.쬏();
		string name = Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
		string entitlementPath = Path.Combine(folder, name + EntitlementResolver.Extension);
		if (!fileSystem.쪭(entitlementPath))
		{
			return new 쬔(null, null, true, "This plugin has no entitlement.");
		}
		if (!fileSystem.쪭(entitlementPath + ".sig"))
		{
			return new 쬔(null, null, false, "This plugin's entitlement is not signed.");
		}
		EntitlementResult result = new EntitlementVerifier(issuerKeys).Verify(fileSystem.쫑(entitlementPath), fileSystem.쫑(entitlementPath + ".sig"));
		if (!result.IsValid)
		{
			return new 쬔(null, null, false, result.FailureReason);
		}
		string pemPath = Path.Combine(folder, name + ".pem");
		return new 쬔(result.Entitlement, fileSystem.쪭(pemPath) ? fileSystem.쫶(pemPath) : null, false, null);
	}
}

/// <summary>A plugin folder's verified entitlement: valid, the entitlement, absent, message, author key.</summary>
public sealed class 쬔
{
	private readonly Entitlement entitlement;
	private readonly string authorPem;
	private readonly bool absent;
	private readonly string message;

	public 쬔(Entitlement entitlement, string authorPem, bool absent, string message)
	{
		this.entitlement = entitlement;
		this.authorPem = authorPem;
		this.absent = absent;
		this.message = message;
	}

	public bool 쪭() => entitlement != null;
	public Entitlement 쫑() => entitlement;
	public bool 쬏() => absent;
	public string 쫶() => message;
	public string 쪠() => authorPem;
}

/// <summary>Fetches a URL's bytes; null when it cannot be had.</summary>
public interface 쫫
{
	byte[] 쫶(string url);
}

public sealed class HttpDownloader : 쫫
{
	private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

	public byte[] 쫶(string url)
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
public static class 쪡
{
	public static bool 쪭(string target, string current)
	{
		if (!Version.TryParse(target, out Version t))
		{
			return false;
		}
		return !Version.TryParse(current, out Version c) || t > c;
	}
}

/// <summary>Installs a plugin package.</summary>
public interface 쪣
{
	쪹 쪭(byte[] package);
}

/// <summary>Install outcome; each value also stands under the name the Plugins section uses.</summary>
public enum 쪹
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
public interface 쫦
{
	IReadOnlyList<string> 쪭(byte[] package);

	void 쪭(byte[] package, string directory, bool overwrite);
}

public sealed class ZipPackageWriter : 쫦
{
	public IReadOnlyList<string> 쪭(byte[] package)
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
	public void 쪭(byte[] package, string directory, bool overwrite)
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
public static class 쫻
{
	public static 쪬 쪭(쫦 writer, byte[] package, IReadOnlyList<string> issuerKeys)
	{
		foreach (string name in writer.쪭(package))
		{
			string[] parts = name.Replace('\\', '/').Split('/');
			if (parts.Length != 2 || parts[1] != parts[0] + EntitlementResolver.Extension)
			{
				continue;
			}
			byte[] signature = ZipPackageWriter.Read(package, name + ".sig");
			if (signature == null)
			{
				return new 쪬(null, null, parts[0]);
			}
			EntitlementResult result = new EntitlementVerifier(issuerKeys).Verify(ZipPackageWriter.Read(package, name), signature);
			return result.IsValid ? new 쪬(result.Entitlement, result.VerifyingKeyFingerprint, parts[0]) : new 쪬(null, null, parts[0]);
		}
		return new 쪬(null, null, null);
	}
}

/// <summary>A package's signature: valid, the entitlement, the issuer key fingerprint, its folder name.</summary>
public sealed class 쪬
{
	private readonly Entitlement entitlement;
	private readonly string issuerFingerprint;
	private readonly string folderName;

	public 쪬(Entitlement entitlement, string issuerFingerprint, string folderName)
	{
		this.entitlement = entitlement;
		this.issuerFingerprint = issuerFingerprint;
		this.folderName = folderName;
	}

	public bool 쪭() => entitlement != null;
	public Entitlement 쬏() => entitlement;
	public string 쪠() => issuerFingerprint;
	public string 쫑() => folderName;
}

/// <summary>
/// Checks the package against its author-signed bundle manifest (&lt;F&gt;.manifest, .manifest.sig,
/// key &lt;F&gt;.pem whose fingerprint the entitlement names): every file listed, every hash equal.
/// </summary>
public static class 쫹
{
	public static 쪨 쪭(쫦 writer, byte[] package, Entitlement entitlement, string folderName)
	{
		string prefix = folderName + "/";
		byte[] manifestBytes = ZipPackageWriter.Read(package, prefix + folderName + ".manifest");
		byte[] signature = ZipPackageWriter.Read(package, prefix + folderName + ".manifest.sig");
		byte[] pem = ZipPackageWriter.Read(package, prefix + folderName + ".pem");
		if (manifestBytes == null || signature == null || pem == null)
		{
			return new 쪨(쬒.쫶, false);
		}
		string authorPem = System.Text.Encoding.UTF8.GetString(pem);
		if (!string.Equals(PublicKeyFingerprint.FromPem(authorPem), entitlement.AuthorKeyFingerprint, StringComparison.OrdinalIgnoreCase))
		{
			return new 쪨(쬒.쬏, false);
		}
		BundleManifestResult verified = new BundleManifestVerifier(authorPem).Verify(manifestBytes, signature);
		if (!verified.IsValid)
		{
			return new 쪨(쬒.쬏, false);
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
		foreach (string name in writer.쪭(package))
		{
			string relative = name.Replace('\\', '/');
			if (!relative.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || relative.EndsWith('/'))
			{
				return new 쪨(쬒.쬏, false);
			}
			relative = relative.Substring(prefix.Length);
			if (trustFiles.Contains(relative))
			{
				continue;
			}
			if (!listed.TryGetValue(BundleManifestReader.NormalizePath(relative), out string hash)
				|| !string.Equals(hash, BundleManifestReader.Sha256Hex(ZipPackageWriter.Read(package, name)), StringComparison.OrdinalIgnoreCase))
			{
				return new 쪨(쬒.쬏, false);
			}
		}
		return new 쪨(쬒.쪭, true);
	}
}

/// <summary>The manifest check: its status and whether the contents match.</summary>
public sealed class 쪨
{
	private readonly 쬒 status;
	private readonly bool matches;

	public 쪨(쬒 status, bool matches)
	{
		this.status = status;
		this.matches = matches;
	}

	public 쬒 쪭() => status;
	public bool 쫑() => matches;
}

/// <summary>Manifest check status: checked, package malformed, contents differ.</summary>
public enum 쬒
{
	쪭,
	쫶,
	쬏
}
