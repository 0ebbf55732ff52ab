/*
 * Keeps the most recent messages in a lock-guarded circular array, where the entry with sequence n
 * sits at slot n modulo the array length. Add stamps each entry with the next sequence and
 * overwrites the oldest slot once the array is full. CollectKeysSince and CopyTo walk the retained
 * sequence range from oldest to newest. SetCapacity rebuilds the array and keeps the newest
 * entries.
 */
using System;
using System.Collections.Generic;

namespace FenraVex
{
    /// <summary>Ring buffer of the most recent messages.</summary>
    internal static class MessageLog
    {
        public const int DefaultCapacity = 5000;
        public const int MinCapacity = 100;
        public const int MaxCapacity = 50000;

        private static MessageLogEntry[] _entries = new MessageLogEntry[DefaultCapacity];
        private static readonly object _lock = new object();
        private static long _nextSequence;
        private static int _count;

        public static int Capacity
        {
            get
            {
                lock (_lock)
                {
                    return _entries.Length;
                }
            }
        }

        public static void SetCapacity(int capacity)
        {
            // Out-of-range requests are clamped, so 20 becomes 100 and 80000 becomes 50000.
            capacity = Math.Clamp(capacity, MinCapacity, MaxCapacity);
            lock (_lock)
            {
                if (capacity == _entries.Length)
                    return;

                // Only the newest entries survive a shrink: after 7000 adds and a new capacity of
                // 100, sequences 6900 to 6999 are copied, each to slot seq modulo 100.
                int keep = Math.Min(_count, capacity);
                var resized = new MessageLogEntry[capacity];
                for (long seq = _nextSequence - keep; seq < _nextSequence; seq++)
                {
                    resized[(int)(seq % capacity)] = _entries[(int)(seq % _entries.Length)];
                }
                _entries = resized;
                _count = keep;
            }
        }

        public static void Add(MessageLogEntry entry)
        {
            // A null entry is ignored and does not use up a sequence number.
            if (entry == null)
                return;

            lock (_lock)
            {
                entry.Sequence = _nextSequence;
                _entries[(int)(_nextSequence % _entries.Length)] = entry;
                _nextSequence++;
                if (_count < _entries.Length)
                    _count++;
            }
        }

        /// <summary>Adds the keys of all entries newer than <paramref name="lastSequence"/> and returns the latest sequence.</summary>
        public static long CollectKeysSince(long lastSequence, HashSet<MessageKey> keys)
        {
            lock (_lock)
            {
                // Starts at whichever is later, the caller's next unseen sequence or the oldest
                // retained one, so overwritten entries are skipped. The returned value is -1 while
                // nothing has been added.
                for (long seq = Math.Max(lastSequence + 1L, _nextSequence - _count); seq < _nextSequence; seq++)
                {
                    MessageLogEntry entry = _entries[(int)(seq % _entries.Length)];
                    if (entry != null)
                        keys.Add(new MessageKey(entry.Group, entry.Id));
                }
                return _nextSequence - 1L;
            }
        }

        public static void CopyTo(List<MessageLogEntry> target)
        {
            // The target is emptied before the lock is taken, then filled oldest first.
            target.Clear();
            lock (_lock)
            {
                for (long seq = _nextSequence - _count; seq < _nextSequence; seq++)
                {
                    target.Add(_entries[(int)(seq % _entries.Length)]);
                }
            }
        }

        public static void Clear()
        {
            lock (_lock)
            {
                Array.Clear(_entries, 0, _entries.Length);
                _nextSequence = 0L;
                _count = 0;
            }
        }
    }

    internal sealed class MessageLogEntry
    {
        public long Sequence;
        public DateTime Time;
        public ushort Group;
        public ushort Id;
        public MessageKind Kind;
        public bool Handled;
        public string Text;
        public byte[] Data;

        public int Length
        {
            get
            {
                // Length is 0 when no raw data is attached.
                if (Data != null)
                    return Data.Length;
                return 0;
            }
        }
    }
}
