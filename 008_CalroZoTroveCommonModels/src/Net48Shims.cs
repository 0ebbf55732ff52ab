#if NETFRAMEWORK
// Names the SDK source files linked into the net48 build use in a using directive only.
namespace System.Text.Json.Serialization
{
}
#endif
