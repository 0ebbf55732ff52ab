using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace 죭
{
    /// <summary>
    /// Thread-safe publisher for compiled asset overrides. Each payload is copied once
    /// into unmanaged memory as a 4-byte length followed by the bytes; the published
    /// set lists the overridden ids.
    /// </summary>
    public sealed class AssetOverrideExchange
    {
        private static readonly AssetOverrideExchange _instance = new AssetOverrideExchange();
        public static AssetOverrideExchange Instance => _instance;

        private readonly object _sync = new object();
        private readonly Dictionary<uint, IntPtr> _overrides = new Dictionary<uint, IntPtr>();
        private readonly List<IntPtr> _retired = new List<IntPtr>();
        private IntPtr _publishedSet = IntPtr.Zero;
        private IntPtr _retiredSet = IntPtr.Zero;
        private int _generation = 0;
        private bool _hasActiveOverrides = false;

        private AssetOverrideExchange()
        {
        }

        public int Generation { get { lock (_sync) return _generation; } }
        public bool HasActiveOverrides { get { lock (_sync) return _hasActiveOverrides; } }
        public IntPtr PublishedSet { get { lock (_sync) return _publishedSet; } }

        /// <summary>Unmanaged, length-prefixed copy of one override's payload, or IntPtr.Zero.</summary>
        public IntPtr GetOverride(uint typeCode)
        {
            lock (_sync)
            {
                return _overrides.TryGetValue(typeCode, out IntPtr ptr) ? ptr : IntPtr.Zero;
            }
        }

        /// <summary>
        /// Replace the exchange with the given id -> payload set. Payload bytes
        /// are copied once into unmanaged memory; nothing but this call holds a
        /// reference to the passed arrays afterwards.
        /// </summary>
        public void Publish(IReadOnlyDictionary<uint, byte[]> overrides)
        {
            lock (_sync)
            {
                // Retire runs first, so buffers from the publish before last are freed while the
                // ones just replaced stay alive for one more cycle.
                Retire();

                foreach (KeyValuePair<uint, byte[]> pair in overrides)
                {
                    byte[] bytes = pair.Value;
                    if (bytes == null || bytes.Length == 0)
                        continue;

                    // Each block is 4 + n bytes; a 4120-byte icon takes 4124 bytes.
                    IntPtr dataPtr = Marshal.AllocHGlobal(4 + bytes.Length);
                    Marshal.WriteInt32(dataPtr, bytes.Length);
                    Marshal.Copy(bytes, 0, dataPtr + 4, bytes.Length);
                    _overrides[pair.Key] = dataPtr;
                }

                PublishArray();
                _hasActiveOverrides = _overrides.Count > 0;
                // Generation bumps on every publish, even an empty one, so readers can tell that
                // the pointers changed.
                _generation++;
            }
        }

        /// <summary>Drop all overrides; the game falls back to its own assets.</summary>
        public void Clear()
        {
            lock (_sync)
            {
                Retire();
                PublishArray();
                _hasActiveOverrides = false;
                _generation++;
            }
        }

        private void Retire()
        {
            // Pointers retired one cycle ago are freed now; anything still holding them past a
            // second publish would read freed memory.
            foreach (IntPtr buffer in _retired)
                Marshal.FreeHGlobal(buffer);
            _retired.Clear();

            if (_retiredSet != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_retiredSet);
                _retiredSet = IntPtr.Zero;
            }

            foreach (IntPtr dataPtr in _overrides.Values)
                _retired.Add(dataPtr);
            _overrides.Clear();

            // The just-published array stays alive after its map is cleared: a
            // reader may still hold it. It is freed one Retire cycle later.
            _retiredSet = _publishedSet;
            // Zeroed here; PublishArray sets it again or leaves it zero when the set is empty.
            _publishedSet = IntPtr.Zero;
        }

        private void PublishArray()
        {
            if (_overrides.Count == 0)
            {
                _publishedSet = IntPtr.Zero;
                return;
            }

            // [i32 count][i32 typeCode] x count
            IntPtr buffer = Marshal.AllocHGlobal(4 + _overrides.Count * 4);
            Marshal.WriteInt32(buffer, _overrides.Count);

            int at = 4;
            foreach (uint typeCode in _overrides.Keys)
            {
                Marshal.WriteInt32(buffer + at, (int)typeCode);
                at += 4;
            }

            _publishedSet = buffer;
        }
    }
}
