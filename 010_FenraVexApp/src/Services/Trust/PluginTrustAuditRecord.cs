using FenraVex.Common.Trust;

namespace FenraVex.App.Services.Trust;

/// <summary>
/// Trust 판정 1건의 결과다.
/// </summary>
public sealed class PluginTrustAuditRecord
{
    public bool IsValid { get; set; }

    public string Reason { get; set; }

    public bool IsUndetermined { get; set; }

    public Entitlement Entitlement { get; set; }

    public string VerifiedPublisher { get; set; }

    public string DeclaredPublisher { get; set; }

    /// <summary>
    /// Trust가 유효하다고 판정한 결과를 만든다.
    /// </summary>
    /// <param name="entitlement">발급된 서명서 내용이다.</param>
    /// <param name="verifiedPublisher">검증에서 확인된 게시자 이름이다.</param>
    /// <param name="declaredPublisher">메타데이터에 적힌 게시자 이름이다.</param>
    /// <returns>유효 결과다.</returns>
    public static PluginTrustAuditRecord Valid(Entitlement entitlement, string verifiedPublisher, string declaredPublisher)
    {
        // Valid leaves Reason null and IsUndetermined false, so callers should branch on IsValid
        // rather than on Reason.
        PluginTrustAuditRecord record = new PluginTrustAuditRecord();
        record.IsValid = true;
        record.Entitlement = entitlement;
        record.VerifiedPublisher = verifiedPublisher;
        record.DeclaredPublisher = declaredPublisher;
        return record;
    }

    /// <summary>
    /// Trust가 유효하지 않다고 판정한 결과를 만든다.
    /// </summary>
    /// <param name="reason">실패 사유다.</param>
    /// <returns>실패 결과다.</returns>
    public static PluginTrustAuditRecord Invalid(string reason)
    {
        // Invalid sets only the reason; Entitlement and both publisher names stay null on a failed
        // record.
        PluginTrustAuditRecord record = new PluginTrustAuditRecord();
        record.IsValid = false;
        record.Reason = reason;
        return record;
    }

    /// <summary>
    /// Trust를 판정할 수 없었던 결과를 만든다.
    /// </summary>
    /// <param name="reason">판정하지 못한 사유다.</param>
    /// <returns>판정 불가 결과다.</returns>
    public static PluginTrustAuditRecord Undetermined(string reason)
    {
        // An undetermined result also has IsValid false, so code that checks only IsValid treats
        // it as a failure; IsUndetermined is what tells the two apart.
        PluginTrustAuditRecord record = new PluginTrustAuditRecord();
        record.IsValid = false;
        record.Reason = reason;
        record.IsUndetermined = true;
        return record;
    }
}
