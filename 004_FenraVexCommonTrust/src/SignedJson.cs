using System.Text;

namespace FenraVex.Common.Trust;

/// <summary>
/// Handles the few places a JSON document crosses between bytes and a parsed value.
/// </summary>
public static class SignedJson
{
    /// <summary>
    /// Decodes verified bytes to text, tolerating the byte order mark.
    /// </summary>
    /// <remarks>
    /// The signature covers the mark as ordinary content, so a file with a mark verifies cleanly
    /// and would then reach the parser with it. Decoding the mark away here gives every reader one
    /// place that behaves correctly.
    /// </remarks>
    public static string Decode(byte[] verifiedContent)
    {
        if (verifiedContent == null)
        {
            return null;
        }

        // Only the UTF-8 mark EF BB BF is stripped; the remainder decodes as UTF-8 either way.
        if (verifiedContent.Length >= 3
            && verifiedContent[0] == 0xEF
            && verifiedContent[1] == 0xBB
            && verifiedContent[2] == 0xBF)
        {
            return Encoding.UTF8.GetString(verifiedContent, 3, verifiedContent.Length - 3);
        }

        return Encoding.UTF8.GetString(verifiedContent);
    }
}
