/*
 * Holds a version string together with a URL and a checksum, as settable properties.
 */
namespace FenraVex.App.Services.Plugins;

public sealed class AllowedVersion
{
	public string Version { get; set; }

	public string Url { get; set; }

	public string Checksum { get; set; }
}
