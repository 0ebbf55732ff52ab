using System;
using System.Threading;

namespace CalroZo.Sdk.Common;

/// <summary>
/// A wrapper around <see cref="Mutex"/> that uses RAII to manage acquisition and release.
/// </summary>
public class NamedMutex
{
    private Mutex _mutex;

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedMutex"/> class.
    /// </summary>
    public NamedMutex(string name)
    {
        // Not owned on creation; any process opening the same name shares this lock.
        _mutex = new Mutex(initiallyOwned: false, name: name);
    }

    /// <summary>
    /// Acquires the mutex for a specified time span.
    /// </summary>
    /// <param name="timeSpan">The maximum amount of time to wait for the lock.</param>
    /// <returns>An <see cref="IDisposable"/> instance that automatically releases the mutex when disposed,
    /// or null if the lock could not be acquired.</returns>
    public IDisposable Acquire(TimeSpan timeSpan)
    {
        // A null return means the wait timed out, so callers must check before using the result in
        // a using block.
        if (_mutex.WaitOne(timeSpan)) return new Releaser(_mutex);
        return null;
    }

    /// <summary>
    /// Acquires the mutex for a specified number of milliseconds.
    /// </summary>
    /// <param name="milliseconds">The maximum amount of time to wait for the lock, in milliseconds.</param>
    /// <returns>An <see cref="IDisposable"/> instance that automatically releases the mutex when disposed,
    /// or null if the lock could not be acquired.</returns>
    public IDisposable Acquire(int milliseconds)
    {
        // A value of -1 means wait with no time limit, as Mutex.WaitOne defines it.
        if (_mutex.WaitOne(milliseconds)) return new Releaser(_mutex);
        return null;
    }

    /// <summary>
    /// Releases the mutex on Dispose; the finalizer is a fallback for a releaser that was never
    /// disposed.
    /// </summary>
    private class Releaser : IDisposable
    {
        private Mutex _mutex;
        private bool _released;

        public Releaser(Mutex mutex)
        {
            _mutex = mutex;
        }

        public void Dispose()
        {
            // ReleaseMutex throws unless called on the thread that acquired it, so dispose on that
            // same thread; a second Dispose also calls it again.
            _mutex.ReleaseMutex();
            _released = true;
        }

        /// <summary>
        /// A finalizer runs on the finalizer thread, not the owning thread, so the release here
        /// throws rather than freeing the lock.
        /// </summary>
        ~Releaser()
        {
            if (!_released)
            {
                try
                {
                    Dispose();
                }
                catch (Exception)
                {
                    // This thread does not own the mutex; it is abandoned when the owning thread exits.
                }
            }
        }
    }
}
