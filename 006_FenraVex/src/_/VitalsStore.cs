using 좙 = Booty.ExperienceReport;

namespace 줅;

// Holds the player's latest quest experience report. A copy is stored on write and handed out on read;
// the lock guards the reference.
internal static class VitalsStore
{
	private static readonly object sync = new object();

	private static 좙 latest;

	// A copy of the latest report; null before any are set or after Clear.
	public static 좙 Get() { lock (sync) { return latest?.Clone(); } }

	public static void Set(좙 vitals) { lock (sync) { latest = vitals?.Clone(); } }

	public static void Clear() { lock (sync) { latest = null; } }
}
