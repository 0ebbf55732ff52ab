/*
 * Shares one text value between processes through a named memory map that holds two identical
 * frames. Each frame has a start and an end version counter, with a length and a byte area between
 * them. A writer fills frame A and then frame B, writing the start version first and the end
 * version last. A reader that finds a frame's two counters unequal knows that frame was caught
 * mid-write and uses the other one. The constructor creates or opens the map under a named mutex,
 * and versions only grow, so callers can poll with IsNewerThan and then Read.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;

namespace CalroZo.Sdk.Mmf
{
    /// <summary>
    /// Memory-Mapped File for Strings
    /// </summary>
    public class StringMmf : IDisposable
    {
        private readonly Mutex _mutex;
        private readonly MemoryMappedFile _mmf;
        private readonly MemoryMappedViewAccessor _accessor;
        private readonly object _lock;
        private readonly System.Text.Encoding _encoding;
        /// <summary>
        /// _maxSize is the byte capacity of each frame's data area; Write refuses encoded text
        /// longer than this.
        /// </summary>
        private readonly int _maxSize;
        /// <summary>
        /// Each frame takes 8 start-version bytes, 4 length bytes, _maxSize data bytes and 8
        /// end-version bytes, so two frames need 2 × (20 + _maxSize); with the default 16384 that
        /// is 32808 bytes.
        /// </summary>
        private readonly int _totalSize;
        /// <summary>
        /// _buffer mirrors the whole map, so one ReadArray copies all counters and both data areas
        /// in a single pass.
        /// </summary>
        private readonly byte[] _buffer;
        private readonly int _versionAOffset = 0;
        private readonly int _lengthAOffset = 8;
        private readonly int _dataAOffset = 12;
        private readonly int _versionAEndOffset;
        private readonly int _versionBOffset;
        private readonly int _lengthBOffset;
        private readonly int _dataBOffset;
        private readonly int _versionBEndOffset;

        public StringMmf(string name, int maxSize = 1024 * 16, System.Text.Encoding? encoding = null)
        {
            _maxSize = maxSize;
            _encoding = encoding ?? System.Text.Encoding.UTF8;
            _totalSize = 2 * (20 + _maxSize);
            _buffer = new byte[_totalSize];

            // Frame B's offsets follow from frame A's. With the default 16384, A's end version
            // sits at 16396, B starts at 16404, its length is at 16412, its data at 16416 and its
            // end version at 32800, the last 8 bytes of the map.
            _versionAEndOffset = _dataAOffset + _maxSize;
            _versionBOffset = _versionAEndOffset + 8;
            _lengthBOffset = _versionBOffset + 8;
            _dataBOffset = _lengthBOffset + 4;
            _versionBEndOffset = _dataBOffset + _maxSize;

            // The mutex is held only around creating or opening the map; Write and Read never take
            // it.
            _mutex = new Mutex(false, name + f.bs.콯());
            var mmfName = name + f.bs.켫();
            Array.Clear(_buffer);

            bool hasHandle = false;
            try
            {
                hasHandle = _mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                hasHandle = true;
            }

            try
            {
                // Create MMF
                try
                {
                    // CreateNew throws IOException when a map of that name already exists. Only
                    // the creating process zero-fills the map, so every version starts at 0, and a
                    // later opener keeps the existing content.
                    _mmf = SharedMap.CreateNew(mmfName, _totalSize, MemoryMappedFileAccess.ReadWrite);
                    _accessor = _mmf.CreateViewAccessor(0, _totalSize, MemoryMappedFileAccess.ReadWrite);

                    _accessor.WriteArray(0, _buffer, 0, _totalSize);
                }
                catch (IOException)
                {
                    // The map already exists here, so it is opened without clearing and its
                    // current frames are kept.
                    _mmf = SharedMap.CreateOrOpen(mmfName, _totalSize, MemoryMappedFileAccess.ReadWrite);
                    _accessor = _mmf.CreateViewAccessor(0, _totalSize, MemoryMappedFileAccess.ReadWrite);
                }
            }
            finally
            {
                if (hasHandle)
                {
                    _mutex.ReleaseMutex();
                }
            }

            // Loads the current map contents so _buffer starts in step with whatever another
            // process has already written.
            _accessor.ReadArray(0, _buffer, 0, _totalSize);
            _lock = new object();
        }

        /// <summary>
        /// currentWriteCounter is the last version this instance issued. Before each write it is
        /// raised to the map's frame A version, so versions keep growing when several processes
        /// write.
        /// </summary>
        private ulong currentWriteCounter = 0;
        public ulong Write(string data)
        {
            lock (_lock)
            {
                // Rereads the whole map first so the counter check below sees versions written by
                // other processes.
                _accessor.ReadArray(0, _buffer, 0, _totalSize);
                var aVersion = BitConverter.ToUInt64(_buffer, _versionAOffset);
                var bVersion = BitConverter.ToUInt64(_buffer, _versionAEndOffset);
                var cVersion = BitConverter.ToUInt64(_buffer, _versionBOffset);
                var dVersion = BitConverter.ToUInt64(_buffer, _versionBEndOffset);

                var dataBytes = _encoding.GetBytes(data);
                var dataLength = dataBytes.Length;

                // The length check runs before any copy or write, so an oversized string leaves
                // the map untouched.
                if (dataLength > _maxSize)
                {
                    throw new ArgumentException($"{f.bs.켻()}{dataLength}{f.bs.콼()}{_maxSize}{f.bs.켷()}");
                }

                // Both frame areas get the same bytes. Bytes past dataLength keep whatever the map
                // held, and readers ignore them because they decode only the stored length.
                dataBytes.CopyTo(_buffer.AsSpan(_dataAOffset, _maxSize));
                dataBytes.CopyTo(_buffer.AsSpan(_dataBOffset, _maxSize));

                // If another process left frame A at version 7 while this instance last wrote 3,
                // the counter jumps to 7 and this write is stamped 8.
                if (aVersion > currentWriteCounter) 
                {
                    currentWriteCounter = aVersion;
                }
                currentWriteCounter++;

                // Frame A is written as start version, length, data, end version, in that order.
                // While this is in progress its start and end differ, and frame B still holds the
                // previous text with matching counters.
                _accessor.Write(_versionAOffset, currentWriteCounter);
                _accessor.Write(_lengthAOffset, dataLength);
                _accessor.WriteArray(_dataAOffset, _buffer, _dataAOffset, _maxSize);
                _accessor.Write(_versionAEndOffset, currentWriteCounter);

                // Frame B is touched only after A is complete, so for a single writer at least one
                // frame is always whole.
                _accessor.Write(_versionBOffset, currentWriteCounter);
                _accessor.Write(_lengthBOffset, dataLength);
                _accessor.WriteArray(_dataBOffset, _buffer, _dataBOffset, _maxSize);
                _accessor.Write(_versionBEndOffset, currentWriteCounter);
                return currentWriteCounter;
            }
        }
        /// <summary>
        /// Checks if the buffer contains new data.
        /// </summary>
        public bool IsNewerThan(ulong counter)
        {
            // A fresh map has all counters at 0, so IsNewerThan(0) stays false until the first
            // Write.
            return GetVersion() > counter;
        }

        /// <summary>
        /// Gets the currently active frame version without reading data.
        /// </summary>
        private ulong GetVersion()
        {
            // Reads the counters straight from the view without copying any data. It prefers frame
            // A and falls back to B when A's start and end differ.
            var aVersion = _accessor.ReadUInt64(_versionAOffset);  // versA at frame start
            var aEnd = _accessor.ReadUInt64(_versionAEndOffset);   // versA at frame end
            if (aVersion == aEnd)
                return aVersion;

            // Frame A invalid, check Frame B
            var bVersion = _accessor.ReadUInt64(_versionBOffset);  // versB at frame start
            var bEnd = _accessor.ReadUInt64(_versionBEndOffset);   // versB at frame end

            if (bVersion == bEnd)
                return bVersion;
            return 0;  // No valid data yet
        }
        public string Read()
        {
            // Same as Read(out ulong), with the version dropped.
            return Read(out var version);
        }
        public string Read(out ulong version)
        {
            lock (_lock)
            {
                // End counters are read before the data areas are copied and start counters after,
                // so a frame whose start and end match was not written during the copy.
                var aEnd = _accessor.ReadUInt64(_versionAEndOffset);
                var bEnd = _accessor.ReadUInt64(_versionBEndOffset);
                Thread.MemoryBarrier();
                _accessor.ReadArray(0, _buffer, 0, _totalSize);
                Thread.MemoryBarrier();
                var aStart = _accessor.ReadUInt64(_versionAOffset);
                var bStart = _accessor.ReadUInt64(_versionBOffset);

                // On a freshly created map both counters are 0 and the length is 0, so this returns an
                // empty string with version 0.
                if(aStart == aEnd)
                {
                    version = aStart;
                    var lengthA = BitConverter.ToInt32(_buffer, _lengthAOffset);
                    return _encoding.GetString(_buffer, _dataAOffset, lengthA);
                }
                if(bStart == bEnd)
                {
                    version = bStart;
                    var lengthB = BitConverter.ToInt32(_buffer, _lengthBOffset);
                    return _encoding.GetString(_buffer, _dataBOffset, lengthB);
                }
                // Mismatched counters in both frames mean each was seen mid-write; the caller gets an
                // exception rather than partial text.
                throw new InvalidOperationException(f.bs.켥());
            }
        }

        public void Dispose()
        {
            // The view is disposed before the map it was created from.
            _accessor?.Dispose();
            _mmf?.Dispose();
            _mutex?.Dispose();
        }
    }
}
