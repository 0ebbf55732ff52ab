/*
 * Links ImGui root windows to the owner that drew them. Each owner's span of begin-call indices is
 * recorded as a half-open range, and each window's BeginIndex is then looked up in those ranges.
 * Add ranges as owners draw, call Resolve to pair window ids with owners, and query the result
 * with FindFirst or IdsOf; Clear empties the ranges.
 */
using System;
using System.Collections.Generic;

namespace FenraVex.Implementation
{
	/// <summary>An ImGui window id together with the owner that drew it.</summary>
	internal sealed class WindowOwner<T> where T : class
	{
		public uint Id { get; set; }

		public T Owner { get; set; }
	}

	/// <summary>
	/// Maps ranges of ImGui begin calls to the owner that made them, so root windows can be
	/// traced back to their owner.
	/// </summary>
	internal sealed class WindowOwnerMap<T> where T : class
	{
		private readonly List<Range> ranges = new List<Range>();

		public void Clear()
		{
			ranges.Clear();
		}

		public void Add(T owner, int start, int end)
		{
			// A null owner or an empty or reversed range is dropped, so Add(p, 5, 5) records
			// nothing.
			if (owner == null || end <= start)
			{
				return;
			}

			ranges.Add(new Range
			{
				Owner = owner,
				Start = start,
				End = end
			});
		}

		public List<WindowOwner<T>> Resolve(IReadOnlyList<RootWindowInfo> windows)
		{
			var result = new List<WindowOwner<T>>(windows.Count);
			foreach (RootWindowInfo window in windows)
			{
				var entry = new WindowOwner<T>();
				entry.Id = window.Id;
				entry.Owner = FindOwner(window.BeginIndex);
				result.Add(entry);
			}

			return result;
		}

		private T FindOwner(int beginIndex)
		{
			foreach (Range range in ranges)
			{
				// End is exclusive: with range 3 to 7, index 7 does not match it. If ranges
				// overlap the first one added wins, and an index in no range yields a null owner.
				if (beginIndex >= range.Start && beginIndex < range.End)
				{
					return range.Owner;
				}
			}

			return null;
		}

		public static T FindFirst(IReadOnlyList<WindowOwner<T>> windows, Func<T, bool> predicate)
		{
			foreach (WindowOwner<T> window in windows)
			{
				if (window.Owner != null && predicate(window.Owner))
				{
					return window.Owner;
				}
			}

			return null;
		}

		public static List<uint> IdsOf(IReadOnlyList<WindowOwner<T>> windows, T owner)
		{
			var ids = new List<uint>();
			foreach (WindowOwner<T> window in windows)
			{
				// Compared by reference; passing null collects the ids of windows with no owner.
				if (window.Owner == owner)
				{
					ids.Add(window.Id);
				}
			}

			return ids;
		}

		private sealed class Range
		{
			public T Owner;
			public int Start;
			public int End;
		}
	}
}
