/*
 * Finds plugin folders and attaches manifest, entitlement, package envelope and trust data to
 * each. Checks a signed remote manifest for a newer allowed version, installs a signed package
 * after revocation, content and author checks, and unpacks a package under a named folder while
 * marking listed extra entry files executable. All four classes reach disk only through
 * IPluginFiles and packages only through IPackageWriter. FolderEntitlement.Verify results feed
 * both scanning and update checking. The update checker changes the caller's PluginState feed
 * sequence in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace FenraVex.App.Services.Plugins
{

/// <summary>
/// 插件扫描：枚举插件目录，读取各插件清单、签名信息与包级签名，并评估信任。
/// </summary>
public sealed class PluginScanner : IPluginCatalog
{
    private readonly string _pluginsRoot;
    private readonly IPluginFiles _fileSystem;
    private readonly System.Collections.Generic.IReadOnlyList<string> _trustedKeys;
    /// <summary>
    /// May be null; then EvaluateTrust gives every plugin that has an entry path a refusal reason
    /// instead of evaluating it.
    /// </summary>
    private readonly System.Func<FenraVex.Common.Trust.IPluginTrustGate> _trustGateFactory;
    /// <summary>
    /// Uses IssuerKeys.All as the trusted keys and no trust gate.
    /// </summary>
    public PluginScanner(string 源目录, IPluginFiles 文件系统)
        : this(源目录, 文件系统, FenraVex.Common.Trust.IssuerKeys.All)
    {
    }

    public PluginScanner(string 源目录, IPluginFiles 文件系统,
        System.Collections.Generic.IReadOnlyList<string> 可信密钥)
        : this(源目录, 文件系统, 可信密钥, null)
    {
    }

    public PluginScanner(string 源目录, IPluginFiles 文件系统,
        System.Collections.Generic.IReadOnlyList<string> 可信密钥,
        System.Func<FenraVex.Common.Trust.IPluginTrustGate> 门禁工厂)
    {
        _pluginsRoot = 源目录;
        _fileSystem = 文件系统;
        _trustedKeys = 可信密钥;
        _trustGateFactory = 门禁工厂;
    }

    /// <summary>
    /// Returns a new list on every call, and an empty one when the root is null or does not exist.
    /// The passes run in a fixed order: listing, entitlements, package envelopes, then trust.
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<LoadedPlugin> Scan()
    {
        string plg目录 = _pluginsRoot;
        if (plg目录 == null)
        {
            return new System.Collections.Generic.List<LoadedPlugin>();
        }
        if (!_fileSystem.DirectoryExists(plg目录))
        {
            return new System.Collections.Generic.List<LoadedPlugin>();
        }

        System.Collections.Generic.IReadOnlyList<string> 插件目录 = _fileSystem.GetDirectories(plg目录);
        System.Collections.Generic.List<LoadedPlugin> 插件列表 = new System.Collections.Generic.List<LoadedPlugin>();
        foreach (string 路径 in 插件目录)
        {
            string 清单路径 = System.IO.Path.Combine(路径, a.aq.쬏쪡());
            // A folder without this file is still listed, named after the folder itself, with no
            // version and HasMetadata false.
            if (!_fileSystem.FileExists(清单路径))
            {
                LoadedPlugin 无清单 = new LoadedPlugin();
                无清单.SetName(System.IO.Path.GetFileName(路径));
                无清单.SetVersion(null);
                无清单.SetFolder(路径);
                无清单.SetHasMetadata(false);
                插件列表.Add(无清单);
                continue;
            }
            FenraVex.App.Services.Plugins.PluginMetadata 清单;
            try
            {
                // Only JsonException is caught. A JSON null document also yields null, and both
                // cases are listed the same way as a missing manifest.
                清单 = Newtonsoft.Json.JsonConvert.DeserializeObject<FenraVex.App.Services.Plugins.PluginMetadata>(_fileSystem.ReadAllText(清单路径));
            }
            catch (Newtonsoft.Json.JsonException)
            {
                清单 = null;
            }
            if (清单 == null)
            {
                LoadedPlugin 坏清单 = new LoadedPlugin();
                坏清单.SetName(System.IO.Path.GetFileName(路径));
                坏清单.SetVersion(null);
                坏清单.SetFolder(路径);
                坏清单.SetHasMetadata(false);
                插件列表.Add(坏清单);
                continue;
            }
            LoadedPlugin 条目 = new LoadedPlugin();
            // Name and version come from the manifest rather than the folder, so two folders can
            // report the same PluginName.
            条目.SetName(清单.PluginName);
            条目.SetVersion(清单.CurrentVersion);
            条目.SetFolder(路径);
            条目.SetHasMetadata(true);
            插件列表.Add(条目);
        }

        foreach (LoadedPlugin 插件 in 插件列表)
        {
            // Entitlement is checked for every listed plugin, including those without metadata.
            // Author fields stay unset when the entitlement is not valid.
            FolderEntitlementResult 主签 = FolderEntitlement.Verify(_fileSystem, 插件, _trustedKeys);
            if (主签.IsValid())
            {
                插件.SetAuthorName(主签.GetEntitlement().AuthorName);
                插件.SetAuthorId(主签.GetEntitlement().AuthorId);
                插件.SetTier(主签.GetEntitlement().Tier);
            }
        }

        // Envelope data must be applied before EvaluateTrust, which skips any plugin whose entry
        // path is still null.
        foreach (LoadedPlugin 插件 in 插件列表)
        {
            this.ApplyPackageSignature(插件);
        }
        this.EvaluateTrust(插件列表);

        return 插件列表;
    }

    private void ApplyPackageSignature(LoadedPlugin 插件)
    {
        // When no readable envelope is found, the plugin is left unchanged. Entry fields are set
        // only for a non-blank entry file. EntryExists records whether the combined path exists at
        // scan time, so a missing file still leaves EntryPath set and the plugin still goes
        // through trust evaluation.
        PackageEnvelope 包级签名 = this.ReadPackageSignature(插件.GetFolder());
        if (包级签名 == null)
        {
            return;
        }
        插件.SetDisplayName(包级签名.GetDisplayName());
        插件.SetDescription(包级签名.GetDescription());
        插件.SetPluginId(包级签名.GetPluginId());
        插件.SetStandaloneApp(包级签名.GetStandaloneApp());
        插件.SetIcon(包级签名.GetIcon());
        if (!System.String.IsNullOrWhiteSpace(包级签名.GetEntryFile()))
        {
            插件.SetEntryFile(包级签名.GetEntryFile());
            插件.SetEntryPath(System.IO.Path.Combine(插件.GetFolder(), 包级签名.GetEntryFile()));
            插件.SetStandaloneArguments(包级签名.GetStandaloneArguments());
            插件.SetEntryExists(_fileSystem.FileExists(插件.GetEntryPath()));
            插件.SetAssemblyVersion(包级签名.GetAssemblyVersion());
        }
    }

    private void EvaluateTrust(System.Collections.Generic.IReadOnlyList<LoadedPlugin> 插件列表)
    {
        // The gate is created lazily and shared by later plugins in this call. If the factory
        // throws, the gate stays null, that plugin is refused with the exception message, and the
        // next plugin retries creation.
        FenraVex.Common.Trust.IPluginTrustGate 门禁 = null;
        foreach (LoadedPlugin 插件 in 插件列表)
        {
            // Plugins with no entry path are skipped and keep their authorization state untouched.
            if (插件.GetEntryPath() == null)
            {
                continue;
            }
            if (_trustGateFactory == null)
            {
                插件.SetLoadRefusalReason(a.aq.쬏쬜());
                continue;
            }
            try
            {
                if (门禁 == null)
                {
                    门禁 = _trustGateFactory();
                }
                FenraVex.Common.Trust.PluginTrustVerdict 判决 = 门禁.Evaluate(插件.GetDllPath(), 插件.GetPluginId());
                // A null verdict counts as refused, and the verdict's own reason is used when it
                // is present.
                插件.SetAuthorized(判决 != null && 判决.Allowed);
                if (!插件.Authorized())
                {
                    插件.SetLoadRefusalReason(判决?.Reason ?? a.aq.쬏쫯());
                }
            }
            catch (System.Exception 异常)
            {
                // Any exception refuses only the current plugin; the loop continues with the rest.
                插件.SetAuthorized(false);
                插件.SetLoadRefusalReason(a.aq.쬏쫊() + 异常.Message);
            }
        }
    }

    /// <summary>读取目录下带包级签名信封的签名文件；与目录同名的签名文件优先。</summary>
    private PackageEnvelope ReadPackageSignature(string 插件目录)
    {
        System.Collections.Generic.IReadOnlyList<string> 文件;
        try
        {
            // IO or access errors while listing mean no envelope for this folder; other exceptions
            // propagate to Scan.
            文件 = _fileSystem.GetFiles(插件目录);
        }
        catch (System.IO.IOException)
        {
            return null;
        }
        catch (System.UnauthorizedAccessException)
        {
            return null;
        }

        // Trailing separators are trimmed first so that a path like plugins/Foo/ still yields Foo
        // as the base of the preferred file name.
        string 规范名 = System.IO.Path.GetFileName(插件目录.TrimEnd(
            System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)) + a.aq.쫶쫚();
        System.Collections.Generic.List<string> 候选 = new System.Collections.Generic.List<string>();
        foreach (string 文件路径 in 文件)
        {
            // Only files whose extension equals the suffix used for the preferred name become
            // candidates, compared ignoring case.
            if (!System.String.Equals(System.IO.Path.GetExtension(文件路径), a.aq.쫶쫚(), System.StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            // 规范名文件优先。
            if (System.String.Equals(System.IO.Path.GetFileName(文件路径), 规范名, System.StringComparison.OrdinalIgnoreCase))
            {
                候选.Insert(0, 文件路径);
            }
            else
            {
                候选.Add(文件路径);
            }
        }

        // Candidates are tried in order, and the first one that PackageEnvelopeReader.Read accepts
        // wins, with its path recorded as the source. Files that cannot be read are skipped.
        foreach (string 候选路径 in 候选)
        {
            byte[] 文件字节;
            try
            {
                文件字节 = _fileSystem.ReadAllBytes(候选路径);
            }
            catch (System.IO.IOException)
            {
                continue;
            }
            catch (System.UnauthorizedAccessException)
            {
                continue;
            }
            PackageEnvelope 包体 = PackageEnvelopeReader.Read(文件字节);
            if (包体 != null)
            {
                包体.SetSource(候选路径);
                return 包体;
            }
        }
        return null;
    }
}

/// <summary>
/// 插件更新检查：下载并核验带分离签名的远端清单，确定允许安装的目标版本。
/// </summary>
public sealed class PluginUpdateChecker
{
    private readonly IDownloader _downloader;
    private readonly IPluginFiles _fileSystem;
    private readonly System.Collections.Generic.IReadOnlyList<string> _trustedKeys;
    public PluginUpdateChecker(IDownloader 下载器, IPluginFiles 文件系统, System.Collections.Generic.IReadOnlyList<string> 可信密钥)
    {
        _downloader = 下载器;
        _fileSystem = 文件系统;
        _trustedKeys = 可信密钥;
    }

    /// <summary>
    /// Runs a chain of gates and returns at the first that fails, so the order decides which
    /// message the caller sees. The passed metadata supplies the update URL and the installed
    /// version, and the downloaded manifest supplies the target. A higher feed sequence is stored
    /// in the local state before the version checks, so it is kept even if the result is then
    /// NoUpdate.
    /// </summary>
    public PluginUpdateCheckResult Check(LoadedPlugin 插件, FenraVex.App.Services.Plugins.PluginMetadata 远端清单, FenraVex.App.Services.Plugins.PluginState 本地状态)
    {
        if (远端清单 == null || System.String.IsNullOrEmpty(远端清单.UpdateSource))
        {
            return PluginUpdateCheckResult.NoUpdate(a.aq.쫶쫸());
        }

        // The installed folder's entitlement must be valid before anything is downloaded. An
        // absent entitlement means no update; any other invalid state means untrusted.
        FolderEntitlementResult 签名信息 = FolderEntitlement.Verify(_fileSystem, 插件, _trustedKeys);
        if (!签名信息.IsValid())
        {
            return 签名信息.IsAbsent() ? PluginUpdateCheckResult.NoUpdate(签名信息.GetMessage()) : PluginUpdateCheckResult.Untrusted(签名信息.GetMessage());
        }

        byte[] 清单字节 = _downloader.Download(远端清单.UpdateSource);
        if (清单字节 == null || 清单字节.Length == 0)
        {
            return PluginUpdateCheckResult.NoUpdate(a.aq.쫶쪡());
        }
        // The detached signature is fetched from the update URL plus a suffix and checked against
        // the author key from the local entitlement.
        byte[] 清单签名 = _downloader.Download(远端清单.UpdateSource + a.aq.쫶쫻());
        if (清单签名 == null || 清单签名.Length == 0)
        {
            return PluginUpdateCheckResult.Untrusted(a.aq.쫶쬑());
        }
        if (!FenraVex.Common.Trust.DetachedSignature.Verify(清单字节, 清单签名, 签名信息.GetAuthorPem()))
        {
            return PluginUpdateCheckResult.Untrusted(a.aq.쫶쫺());
        }

        FenraVex.App.Services.Plugins.PluginMetadata 清单 = ParseManifest(清单字节);
        if (清单 == null || System.String.IsNullOrEmpty(清单.CurrentVersion))
        {
            return PluginUpdateCheckResult.NoUpdate(a.aq.쫶쬌());
        }

        // The signed plugin name must be present and must equal the manifest name, ignoring case.
        string 签名插件名 = 签名信息.GetEntitlement().PluginName;
        if (System.String.IsNullOrEmpty(签名插件名))
        {
            return PluginUpdateCheckResult.Untrusted(清单.CurrentVersion, a.aq.쫶쬈());
        }
        if (!System.String.Equals(清单.PluginName, 签名插件名, System.StringComparison.OrdinalIgnoreCase))
        {
            return PluginUpdateCheckResult.Untrusted(清单.CurrentVersion, a.aq.쫶쫵() + 清单.PluginName + a.aq.쫶쫓() + 签名插件名);
        }
        // With a stored sequence of 5, a manifest at 4 is untrusted, 5 passes unchanged, and 7
        // raises the stored value to 7.
        if (清单.Sequence < 本地状态.FeedSequence)
        {
            return PluginUpdateCheckResult.Untrusted(清单.CurrentVersion, a.aq.쫶쪫() + 清单.Sequence.ToString() + a.aq.쫶쬇() + 本地状态.FeedSequence.ToString() + a.aq.쫧());
        }
        if (清单.Sequence > 本地状态.FeedSequence)
        {
            本地状态.FeedSequence = 清单.Sequence;
        }

        string 目标版本 = 清单.CurrentVersion;
        // The target must be newer than the installed CurrentVersion. After that, a version the
        // local state has blocked or marked incompatible is turned away, matched ignoring case.
        if (!VersionCheck.IsNewer(目标版本, 远端清单.CurrentVersion))
        {
            return PluginUpdateCheckResult.NoUpdate(a.aq.쫶쬜());
        }
        if (System.String.Equals(目标版本, 本地状态.BlockedVersion, System.StringComparison.OrdinalIgnoreCase))
        {
            return PluginUpdateCheckResult.Blocked(目标版本, a.aq.쫶쫯() + 本地状态.BlockedReason);
        }
        if (System.String.Equals(目标版本, 本地状态.IncompatibleVersion, System.StringComparison.OrdinalIgnoreCase))
        {
            return PluginUpdateCheckResult.NoUpdate(a.aq.쫶쫊());
        }

        // The first AllowedVersions entry whose Version equals the target is used. Without such an
        // entry, or when its Url is empty, there is no update even though a newer version was
        // announced.
        FenraVex.App.Services.Plugins.AllowedVersion 版本项 = null;
        if (清单.AllowedVersions != null)
        {
            foreach (FenraVex.App.Services.Plugins.AllowedVersion 条目 in 清单.AllowedVersions)
            {
                if (System.String.Equals(条目.Version, 目标版本, System.StringComparison.OrdinalIgnoreCase))
                {
                    版本项 = 条目;
                    break;
                }
            }
        }
        if (版本项 == null || System.String.IsNullOrEmpty(版本项.Url))
        {
            return PluginUpdateCheckResult.NoUpdate(a.aq.쫶쫁());
        }

        // Only this path sets HasUpdate; IsBlocked and IsUntrusted stay false.
        return new PluginUpdateCheckResult { HasUpdate = true, TargetVersion = 目标版本, DownloadUrl = 版本项.Url, Checksum = 版本项.Checksum, MinimumVersion = 清单.MinimumVersion };
    }

    /// <summary>
    /// Returns null on a JsonException or ArgumentException. A JSON null document also gives null,
    /// which Check treats like a missing CurrentVersion.
    /// </summary>
    private static FenraVex.App.Services.Plugins.PluginMetadata ParseManifest(byte[] 字节)
    {
        try
        {
            string 清单文本 = System.Text.Encoding.UTF8.GetString(字节);
            // 去掉 UTF-8 BOM 解码出的 U+FEFF 前缀。
            if (清单文本.Length > 0 && 清单文本[0] == '\uFEFF')
            {
                清单文本 = 清单文本.Substring(1);
            }
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FenraVex.App.Services.Plugins.PluginMetadata>(清单文本);
        }
        catch (Newtonsoft.Json.JsonException)
        {
            return null;
        }
        catch (System.ArgumentException)
        {
            return null;
        }
    }
}

/// <summary>
/// Result of Check. HasUpdate is true only when a target is usable; IsBlocked and IsUntrusted
/// separate a refusal from a plain absence of updates.
/// </summary>
public sealed class PluginUpdateCheckResult
{
    public bool HasUpdate { get; set; }

    public string TargetVersion { get; set; }

    public string DownloadUrl { get; set; }

    public string Checksum { get; set; }

    public string MinimumVersion { get; set; }

    public string Message { get; set; }

    public bool IsBlocked { get; set; }

    public bool IsUntrusted { get; set; }

    /// <summary>
    /// Leaves both flags false and TargetVersion null.
    /// </summary>
    public static PluginUpdateCheckResult NoUpdate(string message)
    {
        PluginUpdateCheckResult 非兼容 = new PluginUpdateCheckResult();
        非兼容.HasUpdate = false;
        非兼容.Message = message;
        return 非兼容;
    }

    public static PluginUpdateCheckResult Blocked(string 版本, string 理由)
    {
        PluginUpdateCheckResult 阻断 = new PluginUpdateCheckResult();
        阻断.HasUpdate = false;
        阻断.IsBlocked = true;
        阻断.TargetVersion = 版本;
        阻断.Message = 理由;
        return 阻断;
    }

    public static PluginUpdateCheckResult Untrusted(string message)
    {
        PluginUpdateCheckResult 证明不可用 = new PluginUpdateCheckResult();
        证明不可用.HasUpdate = false;
        证明不可用.IsUntrusted = true;
        证明不可用.Message = message;
        return 证明不可用;
    }

    /// <summary>
    /// Differs from the other overload only by reporting the rejected target version, which is
    /// known once the downloaded manifest has been parsed.
    /// </summary>
    public static PluginUpdateCheckResult Untrusted(string 版本, string 理由)
    {
        PluginUpdateCheckResult 阻断 = new PluginUpdateCheckResult();
        阻断.HasUpdate = false;
        阻断.IsUntrusted = true;
        阻断.TargetVersion = 版本;
        阻断.Message = 理由;
        return 阻断;
    }
}

/// <summary>
/// 完整插件包的安全安装：校验签名、撤销状态、包内容与作者一致性后写入插件目录。
/// </summary>
public sealed class SecurePluginUpdater : IPluginInstaller
{
    private readonly string _pluginsRoot;
    private readonly IPluginFiles _fileSystem;
    private readonly IPackageWriter _packageWriter;
    private readonly System.Collections.Generic.IReadOnlyList<string> _trustedKeys;
    private readonly FenraVex.Common.Trust.RevocationStore _revocationStore;
    private readonly IRevocationProbe _revocationSource;
    /// <summary>
    /// Runs before every install. An outcome other than 쪭 or 쫶, or an exception, is only logged.
    /// The store is reloaded either way, so validation uses whatever revocation data the store then
    /// holds.
    /// </summary>
    private void SyncRevocations()
    {
        if (_revocationSource == null)
        {
            return;
        }
        try
        {
            ProbeOutcome 同步结果 = _revocationSource.Probe();
            if (同步结果 != ProbeOutcome.쪭 && 同步结果 != ProbeOutcome.쫶)
            {
                Log.Warn($"{a.aq.쬏쫁()}{同步结果}");
            }
        }
        catch (Exception 异常)
        {
            Log.Warn(a.aq.쬏쪵() + 异常.Message);
        }
        _revocationStore?.Reload();
    }

    private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(a.aq.쬏쫦());
    /// <summary>
    /// The revocation probe is optional; without it, only the store reload runs before each
    /// install.
    /// </summary>
    public SecurePluginUpdater(string 插件目录, IPluginFiles 文件系统, IPackageWriter 外签器, System.Collections.Generic.IReadOnlyList<string> 可信密钥, FenraVex.Common.Trust.RevocationStore 撤销库, IRevocationProbe 撤销源 = null)
    {
        _pluginsRoot = 插件目录;
        _fileSystem = 文件系统;
        _packageWriter = 外签器;
        _trustedKeys = 可信密钥;
        _revocationStore = 撤销库;
        _revocationSource = 撤销源;
    }

    /// <summary>
    /// A null plugins root returns 쬏 before any work is done. Package format exceptions raised
    /// during validation map to 쫶, and other exceptions from validation propagate. Extraction
    /// happens only after Validate returns 쪭, into the folder named by the package signature.
    /// </summary>
    public PluginInstallResult Install(byte[] 更新包字节)
    {
        if (_pluginsRoot == null)
        {
            return PluginInstallResult.쬏;
        }

        this.SyncRevocations();
        string 备份名;
        try
        {
            PluginInstallResult 验证 = this.Validate(更新包字节, out 备份名);
            if (验证 != PluginInstallResult.쪭)
            {
                return 验证;
            }
        }
        catch (System.Exception 异常) when (IsPackageFormatError(异常))
        {
            return PluginInstallResult.쫶;
        }

        try
        {
            // From here, InvalidOperationException maps to 쫶 and IO or access errors map to 쫈;
            // other exceptions propagate.
            string 备份目录 = System.IO.Path.Combine(_pluginsRoot, 备份名);
            _fileSystem.CreateDirectory(备份目录);
            _packageWriter.Extract(更新包字节, 备份目录, true);
            return PluginInstallResult.쪭;
        }
        catch (System.InvalidOperationException)
        {
            return PluginInstallResult.쫶;
        }
        catch (System.Exception 异常) when (IsDiskError(异常))
        {
            // 磁盘级 IO / 权限异常。
            return PluginInstallResult.쫈;
        }
    }

    /// <summary>
    /// Checks stop at the first failure, and each failure has its own result. The order is: empty
    /// entry list, invalid package signature, unusable revocation store, revoked serial, author,
    /// issuer or plugin id, unreadable manifest, mismatched contents, then an author change. The
    /// output folder name is assigned only when every check passes.
    /// </summary>
    private PluginInstallResult Validate(byte[] 更新包字节, out string 备份名)
    {
        备份名 = null;
        System.Collections.Generic.IReadOnlyList<string> 包内文件 = _packageWriter.ListEntries(更新包字节);
        if (包内文件 == null || 包内文件.Count == 0)
        {
            return PluginInstallResult.쫶;
        }

        PackageSignatureResult 包签名 = PackageSignature.Read(_packageWriter, 更新包字节, _trustedKeys);
        if (!包签名.IsValid())
        {
            return PluginInstallResult.쫑;
        }

        // A null or unusable store refuses the install rather than skipping the revocation check.
        if (_revocationStore == null || !_revocationStore.IsUsable)
        {
            return PluginInstallResult.쫃;
        }

        if (_revocationStore.Check(包签名.GetEntitlement().Serial, 包签名.GetEntitlement().AuthorId, 包签名.GetIssuerFingerprint(), 包签名.GetEntitlement().PluginId).IsRevoked)
        {
            return PluginInstallResult.쫐;
        }

        ManifestCheckResult 划定 = PackageManifestCheck.Check(_packageWriter, 更新包字节, 包签名.GetEntitlement(), 包签名.GetFolderName());
        if (划定.GetStatus() == ManifestCheckStatus.쫶)
        {
            return PluginInstallResult.쫶;
        }
        if (!划定.ContentsMatch())
        {
            return PluginInstallResult.쪠;
        }

        // 已安装的同名插件必须与新包作者一致。
        string 完整路径 = System.IO.Path.Combine(_pluginsRoot, 包签名.GetFolderName());
        if (_fileSystem.DirectoryExists(完整路径))
        {
            LoadedPlugin 已安装 = new LoadedPlugin();
            已安装.SetFolder(完整路径);
            FolderEntitlementResult 本地签名 = FolderEntitlement.Verify(_fileSystem, 已安装, _trustedKeys);
            // Author IDs are compared ignoring case, and only when the installed folder's own
            // entitlement is valid.
            if (本地签名.IsValid() && !System.String.Equals(本地签名.GetEntitlement().AuthorId, 包签名.GetEntitlement().AuthorId, System.StringComparison.OrdinalIgnoreCase))
            {
                return PluginInstallResult.쪤;
            }
        }

        备份名 = 包签名.GetFolderName();
        return PluginInstallResult.쪭;
    }

    /// <summary>
    /// The exception types counted as a malformed package when they are thrown during Validate.
    /// </summary>
    private static bool IsPackageFormatError(System.Exception 异常)
    {
        return 异常 is System.IO.InvalidDataException
            || 异常 is System.IO.EndOfStreamException
            || 异常 is System.ArgumentException
            || 异常 is System.NotSupportedException;
    }

    private static bool IsDiskError(System.Exception 异常)
    {
        return 异常 is System.IO.IOException || 异常 is System.UnauthorizedAccessException;
    }
}

/// <summary>
/// 插件包展开：将包内容写入插件目录下的同名目录，并登记其中的附加入口文件。
/// </summary>
public sealed class PluginPackageExtractor
{
    private readonly IPluginFiles _fileSystem;
    private readonly IPackageWriter _packageWriter;
    private readonly string _pluginsRoot;
    public PluginPackageExtractor(IPluginFiles 文件系统, IPackageWriter 外签器, string 插件目录)
    {
        _fileSystem = 文件系统;
        _packageWriter = 外签器;
        _pluginsRoot = 插件目录;
    }

    /// <summary>把包展开为插件目录下以证明名命名的目录，返回已处理的附加入口的绝对路径。</summary>
    public System.Collections.Generic.IReadOnlyList<string> Extract(string 证明名, byte[] 包字节, System.Collections.Generic.IReadOnlyList<string> 入口列表, System.Collections.Generic.IReadOnlyList<string> 依赖列表)
    {
        // A blank name, a name with invalid file name characters, or a name ending in dots or
        // spaces, such as Foo., throws before anything is written.
        if (string.IsNullOrWhiteSpace(证明名))
        {
            throw new System.InvalidOperationException(a.aq.쫶쪵());
        }
        if (证明名.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0
            || !System.String.Equals(证明名, 证明名.TrimEnd('.', ' '), System.StringComparison.Ordinal))
        {
            throw new System.InvalidOperationException(a.aq.쫶쫦() + 证明名 + a.aq.쫶쫥());
        }

        string 根 = System.IO.Path.Combine(_pluginsRoot.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar), 证明名);
        // The prefix ends with a separator so that a path inside a sibling such as FooBar does not
        // count as inside Foo.
        string 前缀 = System.IO.Path.GetFullPath(根) + System.IO.Path.DirectorySeparatorChar;

        // The whole package is extracted before the entry list is read, so a null entry list still
        // extracts and then returns an empty list.
        _packageWriter.Extract(包字节, 根, true);

        System.Collections.Generic.List<string> 辅助入口 = new System.Collections.Generic.List<string>();
        if (入口列表 == null)
        {
            return 辅助入口;
        }

        // Dependencies are normalized the same way as entries and matched ignoring case, so an
        // entry that is also listed as a dependency is not marked.
        System.Collections.Generic.HashSet<string> 本体 = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        if (依赖列表 != null)
        {
            foreach (string 依赖 in 依赖列表)
            {
                本体.Add(Normalize(依赖));
            }
        }

        foreach (string 原始 in 入口列表)
        {
            string 条目 = Normalize(原始);
            // Blank entries and entries ending with the suffix tested here are skipped.
            if (条目.Length == 0 || 条目.EndsWith(a.aq.쫶쫀()) || 本体.Contains(条目))
            {
                continue;
            }
            string 候选绝对;
            try
            {
                // An entry whose path cannot be resolved is skipped. For example, ../x.exe
                // resolves outside the root, fails the prefix test and is not marked.
                候选绝对 = System.IO.Path.GetFullPath(System.IO.Path.Combine(根, 条目.Replace('/', System.IO.Path.DirectorySeparatorChar)));
            }
            catch (System.Exception) { continue; }
            // Only existing files under the root are marked executable and returned, as absolute
            // paths.
            if (候选绝对.StartsWith(前缀, System.StringComparison.OrdinalIgnoreCase) && _fileSystem.FileExists(候选绝对))
            {
                _fileSystem.MarkExecutable(候选绝对);
                辅助入口.Add(候选绝对);
            }
        }
        return 辅助入口;
    }

    /// <summary>
    /// Null becomes an empty string and backslashes become forward slashes before trimming, so
    /// a\b.exe with a trailing space becomes a/b.exe.
    /// </summary>
    private static string Normalize(string 值)
    {
        return 值 == null ? System.String.Empty : 值.Replace('\\', '/').Trim();
    }
}
}
