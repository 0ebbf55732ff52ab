/*
 * Captures AAF log events into a bounded in-memory queue that other code can copy out or clear.
 * Install attaches a single instance to the root of the assembly's log4net hierarchy, Append
 * filters and stores events, and Uninstall detaches it. The queue is static and guarded by one
 * lock, so entries survive an uninstall and are shared across threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace AutoFollow.Logging;

/// <summary>
/// Keeps the most recent AAF log lines in memory.
/// </summary>
internal sealed class RingAppender : AppenderSkeleton
{
	/// <summary>
	/// Once the queue passes this size, the oldest entries are dropped.
	/// </summary>
	private const int Capacity = 1000;
	private static RingAppender? _installed;
	private static readonly object _lock = new object();
	private static readonly Queue<Entry> _entries = new Queue<Entry>();

	protected override void Append(LoggingEvent loggingEvent)
	{
		// The ordinal prefix match ignores events from other loggers that reach the root appender.
		if (loggingEvent?.LoggerName == null || !loggingEvent.LoggerName.StartsWith("AAF", StringComparison.Ordinal))
			return;

		string message = loggingEvent.RenderedMessage ?? string.Empty;
		if (loggingEvent.ExceptionObject != null)
			message = message + Environment.NewLine + loggingEvent.ExceptionObject?.ToString();

		var entry = new Entry(loggingEvent.TimeStamp, loggingEvent.Level?.Name ?? string.Empty, loggingEvent.LoggerName, message);
		lock (_lock)
		{
			_entries.Enqueue(entry);
			// Enqueuing the 1001st entry dequeues the oldest one, leaving 1000.
			while (_entries.Count > Capacity)
				_entries.Dequeue();
		}
	}

	public static List<Entry> Snapshot()
	{
		lock (_lock)
		{
			// Returns a copy so callers can enumerate it while Append keeps running on other
			// threads.
			return _entries.ToList();
		}
	}

	public static void Clear()
	{
		lock (_lock)
		{
			_entries.Clear();
		}
	}

	public static void Install()
	{
		// Repeat calls do nothing while an instance is installed.
		if (_installed != null)
			return;

		try
		{
			if (LogManager.GetRepository(typeof(RingAppender).Assembly) is Hierarchy hierarchy)
			{
				_installed = new RingAppender();
				_installed.ActivateOptions();
				hierarchy.Root.AddAppender(_installed);
			}
		}
		catch
		{
			// Any failure leaves the appender uninstalled instead of throwing into the caller.
			_installed = null;
		}
	}

	public static void Uninstall()
	{
		try
		{
			if (_installed != null)
			{
				if (LogManager.GetRepository(typeof(RingAppender).Assembly) is Hierarchy hierarchy)
				{
					hierarchy.Root.RemoveAppender(_installed);
					_installed.Close();
				}
			}
		}
		catch
		{
		}
		finally
		{
			// Always cleared, even after an error, so a later Install attaches a new appender;
			// stored entries are kept.
			_installed = null;
		}
	}

	public readonly struct Entry
	{
		public Entry(DateTime timestamp, string level, string loggerName, string message)
		{
			Timestamp = timestamp;
			Level = level;
			LoggerName = loggerName;
			Message = message;
		}

		public DateTime Timestamp { get; }

		public string Level { get; }

		public string LoggerName { get; }

		public string Message { get; }
	}
}
