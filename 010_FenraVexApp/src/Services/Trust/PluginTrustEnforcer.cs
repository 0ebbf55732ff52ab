/*
 * Re-checks a stored plugin certificate at load time and turns the outcome into a
 * PluginSourceValidation verdict. Validate runs a fixed chain and returns at the first failing
 * step, so the verdict names the earliest failure. The steps are stored-hash comparison, the first
 * trust-tool run, tool verification, revocation lookup, publisher comparison, publisher
 * verification and the tool-reported location. The result is Trusted only when every step passes,
 * and it then carries the verifier's detail and the lines from the first tool run.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using FenraVex.App.Resources;
using FenraVex.App.Services.Plugins;
using FenraVex.Common.Trust;

namespace FenraVex.App.Services.Trust;

/// <summary>
/// 저장된 인증서를 로드 시점에 재검증하고 서명서 게시자를 대조한다.
/// </summary>
public sealed class PluginTrustEnforcer
{
    private readonly TrustToolRunner runner;
    private readonly string expectedLocation;
    /// <summary>
    /// Passed unchanged to TrustToolVerifier.Verify on each validation.
    /// </summary>
    private readonly IReadOnlyList<string> expectedHashes;
    private readonly RevocationStore revocationStore;

    /// <summary>
    /// PluginTrustEnforcer 생성자
    /// </summary>
    /// <param name="runner">검증 도구 실행기다.</param>
    /// <param name="location">검증 도구가 알려야 할 기대 위치다.</param>
    /// <param name="hashes">검증 도구의 기대 해시 목록이다.</param>
    /// <param name="store">폐기 목록 상태다.</param>
    public PluginTrustEnforcer(TrustToolRunner runner, string location, IReadOnlyList<string> hashes, RevocationStore store)
    {
        // Stores the dependencies as given, without checks. A null store is accepted here, but
        // every validation that reaches the revocation step then returns Revoked.
        this.runner = runner;
        this.expectedLocation = location;
        this.expectedHashes = hashes;
        this.revocationStore = store;
    }

    /// <summary>
    /// 인증서를 로드 시점에 재검증하고 서명서 게시자를 대조한다.
    /// </summary>
    /// <param name="publisher">기대하는 게시자다.</param>
    /// <param name="data">저장된 인증서 원본이다.</param>
    /// <param name="sha512">저장해 둔 SHA-512 해시다. 비어 있으면 비교를 건너뛴다.</param>
    /// <param name="state">플러그인 상태다.</param>
    /// <returns>검증 판정이다.</returns>
    public PluginSourceValidation Validate(string publisher, byte[] data, string sha512, PluginState state)
    {
        if (data == null || data.Length == 0)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Undetermined, AppStrings.MissingCertificate());
        }
        // 저장된 해시와 일치 검증
        if (!string.IsNullOrEmpty(sha512) && !string.Equals(Convert.ToHexString(SHA512.HashData(data)), sha512, StringComparison.OrdinalIgnoreCase))
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Invalid, AppStrings.CertificateHashMismatch());
        }
        // 검증 도구 실행
        List<string> lst;
        try
        {
            // Any exception from this run becomes an Invalid verdict; the captured lines are
            // returned as Output if every later step passes.
            lst = new List<string>(this.runner.Run(data));
        }
        catch (Exception)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Invalid, AppStrings.TrustToolFailed());
        }
        if (lst.Count == 0)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Invalid, AppStrings.TrustToolNoOutput());
        }
        TrustToolResult result = TrustToolVerifier.Verify(this.runner, data, this.expectedHashes);
        if (!result.Succeeded)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Invalid, result.Error);
        }
        Entitlement entitlement = result.Entitlement;

        // 폐기 목록 검사
        if (this.revocationStore == null)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Revoked, AppStrings.RevocationListNotLoaded());
        }
        if (!this.revocationStore.IsUsable)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Revoked, this.revocationStore.FailureReason);
        }

        RevocationCheck check = this.revocationStore.Check(entitlement.Serial, entitlement.AuthorId, result.LegalClause, entitlement.PluginId);
        if (check.IsRevoked)
        {
            return PluginSourceValidation.OfBlocking(PluginTrustVerdict.Revoked, check.Reason);
        }

        // 인증서에 포함된 게시자와 기대 게시자 일치 검증
        string claim = result.Publisher;
        // Publisher names are compared case-insensitively; in the message, a blank expected
        // publisher is shown as the NoneText string.
        if (!string.Equals(claim, publisher, StringComparison.OrdinalIgnoreCase))
        {
            return PluginSourceValidation.OfBlocking(
                PluginTrustVerdict.PublisherMismatch,
                AppStrings.PublisherMismatchPrefix() + claim + AppStrings.PublisherMismatchMiddle()
                + (string.IsNullOrWhiteSpace(publisher) ? AppStrings.NoneText() : publisher) + AppStrings.PublisherMismatchSuffix());
        }

        PublisherVerification verification = PublisherVerifier.Verify(this.runner, data, result.Entitlement, claim);
        if (!verification.Succeeded)
        {
            return PluginSourceValidation.OfBlocking(MapVerdict(verification.Status), verification.Message);
        }

        // The tool runs again with the claimed publisher plus a query suffix, and the location
        // extracted from its output must match the one given to the constructor.
        string location = TrustToolOutput.Extract(this.runner.Run(data, claim + AppStrings.PublisherQuerySuffix()));
        if (!TrustToolLocation.Matches(location, this.expectedLocation))
        {
            return PluginSourceValidation.OfBlocking(
                PluginTrustVerdict.LocationMismatch,
                AppStrings.LocationMismatchPrefix() + location + AppStrings.LocationMismatchMiddle() + this.expectedLocation);
        }

        PluginSourceValidation validation = new PluginSourceValidation();
        validation.Verdict = PluginTrustVerdict.Trusted;
        validation.Detail = verification.Detail;
        validation.Output = lst;
        return validation;
    }

    /// <summary>
    /// Maps Invalid and PublisherMismatch to the verdicts of the same name; every other status
    /// becomes Rejected.
    /// </summary>
    private static PluginTrustVerdict MapVerdict(PublisherCheckStatus status)
    {
        switch (status)
        {
            case PublisherCheckStatus.Invalid:
                return PluginTrustVerdict.Invalid;
            case PublisherCheckStatus.PublisherMismatch:
                return PluginTrustVerdict.PublisherMismatch;
            default:
                return PluginTrustVerdict.Rejected;
        }
    }
}
