/*
 * Holds one System.Diagnostics.Metrics meter named "AAF", its duration histograms, and a helper
 * that turns a Stopwatch timestamp into elapsed milliseconds. Callers take Stopwatch.GetTimestamp
 * before a step, pass it to ElapsedMs afterwards and record the result in the matching histogram,
 * as AAF does for the session, basic-state and hotbar-state steps. Recorded values reach nothing
 * unless a MeterListener or exporter subscribes to the "AAF" meter.
 */
using System.Diagnostics;
using System.Diagnostics.Metrics;

namespace AutoFollow;

/// <summary>
/// Timing histograms for the per-frame session, follower and hotbar work.
/// </summary>
internal static class StateCost
{
	/// <summary>
	/// Uses the high-resolution timestamp, so sub-millisecond steps report fractions such as 0.25
	/// rather than zero.
	/// </summary>
	public static double ElapsedMs(long start)
	{
		return Stopwatch.GetElapsedTime(start).TotalMilliseconds;
	}

	/// <summary>
	/// Must stay above the histograms. Static initializers run in textual order, so a histogram
	/// created before this field would see a null Meter during type initialization.
	/// </summary>
	private static readonly Meter Meter = new Meter("AAF");

	/// <summary>
	/// Every histogram is in milliseconds except the slot count at the end.
	/// </summary>
	public static readonly Histogram<double> SessionDuration = Meter.CreateHistogram<double>("aaf.session.duration", "ms", "SessionData.GetUpdate + SessionManager.Write.");
	public static readonly Histogram<double> BasicStateDuration = Meter.CreateHistogram<double>("aaf.basicstate.duration", "ms", "FollowerStateManager.UpdateBasicState.");
	public static readonly Histogram<double> HotbarStateDuration = Meter.CreateHistogram<double>("aaf.hotbarstate.duration", "ms", "FollowerStateManager.UpdateHotbarState.");
	public static readonly Histogram<double> MapInfoDuration = Meter.CreateHistogram<double>("aaf.session.mapinfo.duration", "ms", "provider.GetMapInfoAsync().");
	public static readonly Histogram<double> GetCharacterDuration = Meter.CreateHistogram<double>("aaf.session.getchar.duration", "ms", "provider.GetCurrentCharacterAsync().");
	public static readonly Histogram<double> PropertyReadsDuration = Meter.CreateHistogram<double>("aaf.session.propreads.duration", "ms", "Location + the four FollowMath player-state property reads + GetSelectedObjectId.");
	public static readonly Histogram<double> LocationDuration = Meter.CreateHistogram<double>("aaf.session.location.duration", "ms", "me.Location + me.InstanceId.");
	public static readonly Histogram<double> CameraDuration = Meter.CreateHistogram<double>("aaf.session.camera.duration", "ms", "provider.CameraPitchDegrees.");
	public static readonly Histogram<double> FollowMathDuration = Meter.CreateHistogram<double>("aaf.session.followmath.duration", "ms", "The four FollowMath player-state property reads.");
	public static readonly Histogram<double> SelectedDuration = Meter.CreateHistogram<double>("aaf.session.selected.duration", "ms", "provider.GetSelectedObjectId().");
	public static readonly Histogram<double> CharacterWalkDuration = Meter.CreateHistogram<double>("aaf.basic.charwalk.duration", "ms", "me.UpdateAsync() - full walk of the character property table.");
	public static readonly Histogram<double> BuildHotbarsDuration = Meter.CreateHistogram<double>("aaf.basic.buildhotbars.duration", "ms", "BuildHotbars - per-item entity fetch, walk and reads.");
	public static readonly Histogram<double> HotbarFetchDuration = Meter.CreateHistogram<double>("aaf.hotbar.fetch.duration", "ms", "GetEntityAsync for hotbar items (pays EnsureHydratedOnce on a reclaimed handle).");
	public static readonly Histogram<double> HotbarRefreshDuration = Meter.CreateHistogram<double>("aaf.hotbar.refresh.duration", "ms", "UpdateProperties on hotbar items.");
	public static readonly Histogram<double> HotbarReadsDuration = Meter.CreateHistogram<double>("aaf.hotbar.reads.duration", "ms", "Item/character property reads for slot state.");
	public static readonly Histogram<double> HotbarCooldownDuration = Meter.CreateHistogram<double>("aaf.hotbar.cooldown.duration", "ms", "Cooldown resolve + evaluate.");
	/// <summary>
	/// Records a count, not a time; dividing a pass's hotbar timing by it gives the cost per slot,
	/// e.g. 3 ms over 12 slots is 0.25 ms.
	/// </summary>
	public static readonly Histogram<int> HotbarSlots = Meter.CreateHistogram<int>("aaf.hotbar.slots", "slots", "Filled item slots processed per pass, to normalise the timings above.");
}
