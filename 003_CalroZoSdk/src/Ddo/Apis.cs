// The host's character-cache reader imports CalroZo.Sdk.Ddo.Apis; the types it calls (ICharacter,
// IPropertyCollection, DdoProperty) stand in CalroZo.Sdk.Ddo, .Properties and .Enums, so the
// namespace holds only this empty marker that makes the import resolve.
namespace CalroZo.Sdk.Ddo.Apis;

internal static class ApisNamespace { }
