/*
 * Carries the outcome of a pre-load plugin check: a verdict, a reason, optional detail and tool
 * output lines. OfBlocking sets only the verdict and reason, leaving Detail null and Output an
 * empty list.
 */
using System.Collections.Generic;

namespace FenraVex.App.Services.Trust;

/// <summary>
/// 플러그인 로드 전 검증의 판정과 사유다.
/// </summary>
public sealed class PluginSourceValidation
{
    public PluginTrustVerdict Verdict { get; set; }

    public string Reason { get; set; }

    public string Detail { get; set; }

    public IReadOnlyList<string> Output { get; set; } = new List<string>();

    public static PluginSourceValidation OfBlocking(PluginTrustVerdict verdict, string reason)
    {
        PluginSourceValidation validation = new PluginSourceValidation();
        validation.Verdict = verdict;
        validation.Reason = reason;
        return validation;
    }
}
