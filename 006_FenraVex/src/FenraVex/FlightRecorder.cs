/*
 * Keeps a fixed-size ring of the latest debug records, each stamped with a running index, caller
 * name and UTC time. All state is guarded by one lock, and record n lives in slot n modulo the
 * buffer length.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace FenraVex;

internal sealed class FlightLogItem
{
	public long Index;
	public string Member;
	public DateTime Timestamp;
	public object Data;
}

internal static class FlightRecorder
{
	public const int DefaultBufferSize = 2000;
	public const int MinBufferSize = 100;
	public const int MaxBufferSize = 20000;

	private static FlightLogItem[] _buffer = new FlightLogItem[DefaultBufferSize];
	private static readonly object _lock = new object();
	private static long _counter = 0;
	private static int _count = 0;

	public static int BufferSize
	{
		get { lock (_lock) return _buffer.Length; }
		set
		{
			// Out-of-range sizes are clamped rather than rejected, so 50 becomes 100.
			value = Math.Clamp(value, MinBufferSize, MaxBufferSize);
			lock (_lock)
			{
				if (value == _buffer.Length) return;
				int newCount = Math.Min(_count, value);
				var newBuffer = new FlightLogItem[value];
				// Copies only the newest items, re-slotting each by its running index so later
				// records continue the same layout.
				for (long i = _counter - newCount; i < _counter; i++)
					newBuffer[(int)(i % value)] = _buffer[(int)(i % _buffer.Length)];
				_buffer = newBuffer;
				_count = newCount;
			}
		}
	}

	/// <summary>
	/// Calls are compiled away where DEBUG is undefined.
	/// </summary>
	[Conditional("DEBUG")]
	public static void Record(object data, [CallerMemberName] string name = null)
	{
		var item = new FlightLogItem
		{
			Member = name,
			Timestamp = DateTime.UtcNow,
			Data = data,
		};
		lock (_lock)
		{
			item.Index = _counter;
			_buffer[(int)(_counter % _buffer.Length)] = item;
			_counter++;
			if (_count < _buffer.Length)
				_count++;
		}
	}

	public static void GetItems(List<FlightLogItem> items)
	{
		items.Clear();
		lock (_lock)
		{
			// Walks from the oldest kept index, so items come out oldest first.
			for (long i = _counter - _count; i < _counter; i++)
				items.Add(_buffer[(int)(i % _buffer.Length)]);
		}
	}

	public static void Clear()
	{
		lock (_lock)
		{
			Array.Clear(_buffer, 0, _buffer.Length);
			// Indices restart at zero afterwards.
			_counter = 0;
			_count = 0;
		}
	}
}
