/*
 * A job the frame scheduler ticks once a frame with the shared context; it answers whether it did
 * any work, which makes the scheduler wake the callers waiting on its signal.
 */
namespace 죮
{
    internal interface IFrameJob
    {
        bool 죮(in FrameContext ctx);
    }
}
