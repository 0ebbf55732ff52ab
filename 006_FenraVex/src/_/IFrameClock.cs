/*
 * The clock the frame scheduler reads on each tick (elapsed time since the clock started).
 */
namespace 죮
{
    internal interface IFrameClock
    {
        TimeSpan 줅 { get; }
    }
}
