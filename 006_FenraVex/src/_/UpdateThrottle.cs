/*
 * The gate that keeps an entity's full property update from running more often than its interval:
 * times are read from the frame clock (죮.IFrameClock), so the gate itself keeps no clock.
 */
namespace 죮;

internal sealed class UpdateThrottle
{
    private readonly object sync = new();

    private readonly TimeSpan interval;

    private TimeSpan? last;

    public UpdateThrottle(TimeSpan interval)
    {
        this.interval = interval;
    }

    /// <summary>True when no update has passed yet, or the interval has gone by since the last one.</summary>
    public bool 줅(TimeSpan now)
    {
        lock (sync)
        {
            return !last.HasValue || now - last.Value >= interval;
        }
    }

    /// <summary>Lets an update pass, and records its time, only when 줅(now) holds.</summary>
    public bool 죗(TimeSpan now)
    {
        lock (sync)
        {
            if (last.HasValue && now - last.Value < interval)
                return false;
            last = now;
            return true;
        }
    }
}
