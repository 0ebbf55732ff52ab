// Hidden-string accessor of the plugin trust audit: each member returns an opaque key, its own name.
namespace FenraVex.App.Resources;

internal static class AppStrings
{
    internal static string ArraySuffix() => nameof(ArraySuffix);
    internal static string CertificateHashMismatch() => nameof(CertificateHashMismatch);
    internal static string DescriptionAttributeName() => nameof(DescriptionAttributeName);
    internal static string InformationalVersionAttributeName() => nameof(InformationalVersionAttributeName);
    internal static string LocationMismatchMiddle() => nameof(LocationMismatchMiddle);
    internal static string LocationMismatchPrefix() => nameof(LocationMismatchPrefix);
    internal static string MissingCertificate() => nameof(MissingCertificate);
    internal static string NamespaceSeparator() => nameof(NamespaceSeparator);
    internal static string NoneText() => nameof(NoneText);
    internal static string PluginIconAttributeName() => nameof(PluginIconAttributeName);
    internal static string PluginIdAttributeName() => nameof(PluginIdAttributeName);
    internal static string PluginNameAttributeName() => nameof(PluginNameAttributeName);
    internal static string PublisherMismatchMiddle() => nameof(PublisherMismatchMiddle);
    internal static string PublisherMismatchPrefix() => nameof(PublisherMismatchPrefix);
    internal static string PublisherMismatchSuffix() => nameof(PublisherMismatchSuffix);
    internal static string PublisherQuerySuffix() => nameof(PublisherQuerySuffix);
    internal static string RevocationListNotLoaded() => nameof(RevocationListNotLoaded);
    internal static string StandaloneAppArgumentName() => nameof(StandaloneAppArgumentName);
    internal static string StandaloneAppAttributeName() => nameof(StandaloneAppAttributeName);
    internal static string SystemTypeName() => nameof(SystemTypeName);
    internal static string TrustToolFailed() => nameof(TrustToolFailed);
    internal static string TrustToolNoOutput() => nameof(TrustToolNoOutput);
    internal static string UnknownTypeName() => nameof(UnknownTypeName);
}
