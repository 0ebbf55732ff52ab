/*
 * The logged-in session as the client holds it: the subscription key it was started for, the
 * server's name and the subscription's properties. No file holds where the client keeps them, so
 * each read finds nothing: the provider then takes the key from the "-a" argument, and has no
 * server name or subscription properties to give.
 */
using CalroZo.Sdk.Properties;

namespace 줅
{
    internal static class ClientSession
    {
        /// <summary>The subscription key of the session; null when it cannot be read.</summary>
        internal static string 죗() => null;

        /// <summary>The server's name; null when it cannot be read.</summary>
        internal static string 줅() => null;

        /// <summary>The subscription's properties; null when they cannot be read.</summary>
        internal static IPropertyCollection 줅(bool refresh) => null;
    }
}
