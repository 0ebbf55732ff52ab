namespace Scooper
{
    /// <summary>Virtual-key codes a HotKeyBinding compares with HotKeyEventArgs.Key.</summary>
    internal enum Keys : uint
    {
        None = 0
    }
}

namespace Scooper.Internal
{
    /// <summary>Element types of WorkQueues' secondary queues.</summary>
    internal sealed class QueuedEntry { }

    internal sealed class QueuedEvent { }
}
