/*
 * Records where each player walks and offers a Win32 save-file dialog. TrailRunStore keeps one
 * TrailRun per player id and stamps every position from UpdatePlayerTile with WallClockNowSeconds,
 * so the caller must set that clock before recording, expiring or pruning. Each TrailRun splits
 * its samples into RunChain lines: it starts a new line when the instance changes or the player
 * jumps more than MaxJump, ignores steps under MinStep, and trims the oldest points once the trail
 * passes MaxPointsPerTrail. Expire and PruneMissing remove faded points, departed players and
 * lines in instances nobody is still in. Drawing code reads TrailRun.Runs, a cached list holding
 * only lines with two or more points. NativeFileDialog runs GetSaveFileNameW on its own STA thread
 * and blocks until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Mapster.Trails
{
	/// <summary>An instance id paired with the role it was recorded under.</summary>
	internal sealed class InstanceRole
	{
		public readonly uint InstanceId;
		public readonly PartyRole Role;

		public InstanceRole(uint instanceId, PartyRole role)
		{
			InstanceId = instanceId;
			Role = role;
		}
	}

    /// <summary>Everything the drawing needs to know about one point of a line.</summary>
    internal readonly struct Sample
    {
        public readonly WorldPosition P; 		public readonly string Name; 
		public readonly uint InstanceId; 
		public readonly byte R, G, B; 
		public readonly Vector3 MapAnchor;
		public readonly int ZoneId; 
		public readonly bool Hearthstone;
		public readonly TrailColorPreset Preset; 
		public readonly uint Serial; 
		public readonly PartyRole Role;
		public readonly ulong LeaderId; 
		public readonly ulong[] PartyIds;

        /// <summary>
        /// Every argument is stored as given; PartyIds keeps a reference to the caller's array
        /// rather than a copy of it.
        /// </summary>
        public Sample(WorldPosition p, string name, uint instanceId, byte r, byte g, byte b,
					  Vector3 mapAnchor, int zoneId, bool hearthstone,
					  TrailColorPreset preset, uint serial, PartyRole role, ulong leaderId, ulong[] partyIds)
        {
			LeaderId = leaderId;
			PartyIds = partyIds;
			Serial = serial;
			Role = role;
            P = p; 
			Name = name; 
			InstanceId = instanceId;
			R = r; G = g; B = b; 
			MapAnchor = mapAnchor;

			ZoneId = zoneId; Hearthstone = hearthstone;
			Preset = preset;
        }
    }

	/// <summary>
	/// Shows the Win32 save-file dialog on its own STA thread and returns the chosen path,
	/// or null when the user cancels.
	/// </summary>
	internal static class NativeFileDialog
	{
		/// <summary>
		/// MaxPath is both the character capacity of the result buffer and the nMaxFile value
		/// passed to the dialog, so the chosen path can never outgrow the buffer.
		/// </summary>
		private const int MaxPath = 260;

		/// <summary>
		/// These are the standard Win32 meanings: confirm before overwriting an existing file,
		/// reject folders that do not exist, restore the process working directory afterwards, and
		/// use the Explorer-style dialog.
		/// </summary>
		private const uint OFN_OVERWRITEPROMPT = 0x00000002;
        private const uint OFN_PATHMUSTEXIST   = 0x00000800;
		private const uint OFN_NOCHANGEDIR     = 0x00000008;
		private const uint OFN_EXPLORER        = 0x00080000;

        [DllImport("comdlg32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetSaveFileNameW(ref OPENFILENAME lpofn);

		/// <summary>
		/// The common dialog needs a single-threaded apartment, so the call runs on a fresh STA
		/// thread. Join blocks the caller until the dialog closes, which guarantees result is
		/// written before it is read. IsBackground keeps a stuck dialog from holding the process
		/// open.
		/// </summary>
		public static string ShowSaveDialog(IntPtr parent,
	string title, string initialDir, string defaultName, string filter, string defaultExt)
        {
            string result = null;

            var thread = new Thread(() =>
            {
                result = Open(parent, title, initialDir, defaultName, filter, defaultExt);
            });

			thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            thread.Join();

            return result;
        }

		/// <summary>
		/// The layout must match the Win32 OPENFILENAMEW structure field for field, because
		/// lStructSize is taken from this struct's marshalled size. The string fields marshal as
		/// UTF-16 pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct OPENFILENAME
		{
			public int lStructSize;
			public IntPtr hwndOwner;
			public IntPtr hInstance;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpstrFilter;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpstrCustomFilter;
			public int nMaxCustFilter;
			public int nFilterIndex;
			/// <summary>
			/// This is a raw pointer rather than a string so that the dialog can write the chosen
			/// path back into the pinned managed buffer.
			/// </summary>
			public IntPtr lpstrFile;
			public int nMaxFile;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpstrFileTitle;
			public int nMaxFileTitle;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpstrInitialDir;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpstrTitle;
			public uint Flags;
			public ushort nFileOffset;
			public ushort nFileExtension;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpstrDefExt;
			public IntPtr lCustData;
			public IntPtr lpfnHook;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpTemplateName;
			public IntPtr pvReserved;
			public int dwReserved;
			public int flagsEx;
		}

        /// <summary>
        /// Prefills the buffer with the default name, shows the dialog, and reads the result back
        /// up to its terminating null.
        /// </summary>
        private static string Open(
            IntPtr parent,
            string title,
            string initialDir,
            string defaultFileName,
            string filter,
            string defaultExt)
        {
            char[] buffer = new char[MaxPath];
            char[] init = (defaultFileName ?? "").ToCharArray();
            // A default name longer than MaxPath - 1 characters is cut off, which leaves at least
            // one zero character to terminate the string.
            Array.Copy(init, buffer, Math.Min(init.Length, MaxPath - 1));

            // The buffer is pinned so that the address handed to native code stays valid while the
            // dialog writes into it. The finally block frees the handle on every path.
            GCHandle hBuf = GCHandle.Alloc(buffer, GCHandleType.Pinned);

            try
            {
				// A missing or null initialDir becomes null, because Directory.Exists returns
				// false for it. The dialog then picks its own starting folder.
				var options = new OPENFILENAME()
				{
					lStructSize = Marshal.SizeOf<OPENFILENAME>(),
					hwndOwner = parent,
					lpstrFilter = filter,
					lpstrFile = hBuf.AddrOfPinnedObject(),
					nMaxFile = MaxPath,
					lpstrInitialDir = Directory.Exists(initialDir) ? initialDir : null,
					lpstrTitle = title,
					Flags = OFN_EXPLORER | OFN_PATHMUSTEXIST | OFN_NOCHANGEDIR | OFN_OVERWRITEPROMPT,
					lpstrDefExt = defaultExt
				};

                // The call returns false both when the user cancels and when the call fails, and
                // both cases give null.
                if (!GetSaveFileNameW(ref options))
                    return null;

                // If no terminator is found, the whole buffer is returned as the path.
                int end = Array.IndexOf(buffer, '\0');
                return new string(buffer, 0, end < 0 ? buffer.Length : end);
            }
            catch
            {
                // Any exception also yields null, so callers cannot tell a failure apart from a
                // cancel.
                return null;
            }
            finally
            {
                hBuf.Free();
            }
        }
    }

	/// <summary>One polyline's points, the time each was recorded and the distance walked up to it.</summary>
	internal readonly struct TrailPolyline
	{
		/// <summary>
		/// The constructor keeps references to the RunChain's arrays, not copies, and only the
		/// first Count entries are meaningful. An in-place time refresh in the chain therefore
		/// shows up here without a rebuild.
		/// </summary>
		public readonly Vector3[] Points;   
		public readonly double[] Times;
		public readonly float[] Distances;       
		public readonly int Count;
		public TrailPolyline(Vector3[] points, double[] times, float[] distances, int count)
		{ 
			Points = points; 
			Times = times; 
			Distances = distances; Count = count; 
		}
	}

	/// <summary>
	/// One unbroken line of a trail: growable arrays of points, their recording times and the
	/// distance walked from the first point, all recorded in a single instance.
	/// </summary>
	internal sealed class RunChain
	{
		/// <summary>
		/// Count is the number of valid entries in the three parallel arrays. Last must not be read
		/// while Count is 0.
		/// </summary>
		public int Count;
		/// <summary>
		/// Serial holds the instance id the line was recorded in. TrailRun.Add and RemoveLinesNotIn
		/// compare against it.
		/// </summary>
		public uint Serial;

		public Vector3 Last => Points[Count - 1];

		/// <summary>
		/// The three arrays always have the same length. They start at 64 and are doubled together.
		/// </summary>
		public Vector3[] Points = new Vector3[64];
		public double[] Times = new double[64];
		public float[] Distances = new float[64];

		public void Add(Vector3 p, double time)
		{
			// On the 65th point, for example, all three arrays grow from 64 to 128 entries,
			// keeping the existing values.
			if (Count == Points.Length)
			{
				Vector3[] grown = new Vector3[Points.Length * 2];
				Array.Copy(Points, grown, Count);
				Points = grown;
				Array.Resize(ref Times, grown.Length);
				Array.Resize(ref Distances, grown.Length);
			}

			// Distances accumulate along the line: points (0,0,0), (3,4,0) and (3,4,2) get 0, 5
			// and 7.
			Distances[Count] = Count == 0 ? 0f : Distances[Count - 1] + Vector3.Distance(Points[Count - 1], p);
			Points[Count] = p;
			Times[Count] = time;
			Count++;
		}

		/// <summary>
		/// Drops the oldest <paramref name="n"/> points. Distances are rebased by whole pattern periods
		/// only, so the pattern drawn along the line does not shift.
		/// </summary>
		public void RemoveFirst(int n)
		{
			// Dropping n or more points empties the chain, but its arrays stay allocated.
			if (n >= Count)
			{
				Count = 0;
				return;
			}

			Array.Copy(Points, n, Points, 0, Count - n);
			Array.Copy(Times, n, Times, 0, Count - n);
			Array.Copy(Distances, n, Distances, 0, Count - n);
			Count -= n;

			float period = PathFlow.PassLength;
			// Only whole periods are subtracted. With a period of 10 and a new first distance of
			// 27, the shift is 20: distances start at 7 and the pattern phase, distance modulo
			// period, is unchanged.
			float shift = MathF.Floor(Distances[0] / period) * period;
			if (shift > 0f)
			{
				for (int i = 0; i < Count; i++)
					Distances[i] -= shift;
			}
		}
	}

	/// <summary>
	/// One player's trail: an ordered list of polylines, split wherever the instance changed or the
	/// player jumped too far, with a gap between the pieces instead of a line across the hole.
	/// </summary>
    internal sealed class TrailRun
    {
        /// <summary>
        /// A trim always removes at least this many points, so once a trail is over the limit it is
        /// not trimmed again on every single sample.
        /// </summary>
        private const int TrimChunk = 256; 

		public ulong RunId 	{ get => _runId; internal set => _runId = value; }
		private ulong _runId;
		public string Name 	{ get => _name; internal set => _name = value; }
		private string _name;
		public uint InstanceId 	{ get => _instanceId; private set => _instanceId = value; }
		private uint _instanceId;
		/// <summary>Samples in a row that arrived without an instance id.</summary>
		public int SuppressedCount { get => _suppressedCount; private set => _suppressedCount = value; }
		private int _suppressedCount;
		/// <summary>
		/// Total is the sum of Count over all lines. Every method that adds or removes points keeps
		/// it in step.
		/// </summary>
		public int Total { get => _pointCount; private set => _pointCount = value; }
		private int _pointCount;

		/// <summary>Number of polylines, drawable or not.</summary>
		public int SegmentCount 	{ get => _polylines.Count; }
		public IReadOnlyList<TrailPolyline> Runs { get
		{
			// The cache is rebuilt only when a structural change has been recorded; frames with
			// no new samples reuse the previous list.
			if (_runsDirty)
			{
				// The cached list is cleared and refilled in place, so callers see the same list
				// object across rebuilds.
				_runsWith2Points.Clear();

				foreach (RunChain run in _polylines)
					// A ribbon needs at least one complete segment.
					if (run.Count >= 2)
						_runsWith2Points.Add(new TrailPolyline(run.Points, run.Times, run.Distances, run.Count));

				_runsDirty = false;
			}

			return _runsWith2Points;
		} }

		public TrailRun()
		{
		}

		private readonly List<RunChain> _polylines = new List<RunChain>();
		private readonly List<TrailPolyline> _runsWith2Points = new List<TrailPolyline>();

        private bool _runsDirty = true;

		/// <summary>
		/// Add resets the suppressed counter and then picks one case. The instance check comes
		/// first, so a line never mixes instances even for a tiny step. With MinStep 1 and MaxJump
		/// 250, a move of 0.5 only refreshes the newest time, a move of 10 extends the line, and a
		/// move of 300 starts a new line.
		/// </summary>
		internal void Add(Vector3 p, uint instanceId, double time)
		{
			InstanceId = instanceId;
			SuppressedCount = 0;

			if (_polylines.Count == 0) {
				StartNewLine(p, instanceId, time);
				return;
			}

			RunChain last = _polylines[_polylines.Count - 1];
			
			// last.Last is safe here: every line starts with one point, and trimming either
			// removes a line or leaves it at least one point.
			float distance = Vector3.Distance(p, last.Last);
	
			if (instanceId != last.Serial)
			{
				// A new copy of the zone starts a new line.
				StartNewLine(p, instanceId, time);
			}
			else if (distance > TrailRunStore.MaxJump)
			{
				// Anything appended across a jump would rubber-band straight across
				// the hole, so the next point goes into a new line instead.
				StartNewLine(p, instanceId, time);
			}
			else if (distance > TrailRunStore.MinStep)
			{
				AddToLine(last, p, time);
			}
			else
			{
				// A player standing still only refreshes the time of the newest point.
				last.Times[last.Count - 1] = time;
				// The point count is unchanged here, so both the trim and the cache rebuild are
				// skipped. The new time is visible through the shared arrays.
				return;
			}

			TrimTail();
		}

		internal void MarkSuppressed()
		{
			SuppressedCount++;
		}

		/// <summary>Starts a line with its first point.</summary>
		private void StartNewLine(Vector3 p, uint serial, double recordingTime)
		{
			RunChain ln = new RunChain() 
			{ 
				Serial = serial
			};

			ln.Add(p, recordingTime);
			_polylines.Add(ln);

			Total++;
			_runsDirty = true;
		}

		/// <summary>Appends to the current line.</summary>
		private void AddToLine(RunChain line, Vector3 p, double time)
		{
			line.Add(p, time);
			Total++;
			_runsDirty = true;
		}

		/// <summary>Removes every line recorded in an instance that is not in <paramref name="liveInstances"/>.</summary>
		internal void RemoveLinesNotIn(HashSet<uint> liveInstances)
		{
			// An empty set removes nothing, so every line is kept when no live instance is known.
			if (liveInstances.Count == 0)
				return;

			bool changed = false;
			// The loop runs backwards so that RemoveAt does not skip the line that moves into the
			// freed slot.
			for (int i = _polylines.Count - 1; i >= 0; i--)
			{
				RunChain line = _polylines[i];
				if (!liveInstances.Contains(line.Serial))
				{
					Total = Total - line.Count;
					_polylines.RemoveAt(i);
					changed = true;
				}
			}

			if (changed)
				_runsDirty = true;
		}

		/// <summary>Removes every point recorded at or before <paramref name="cutoff"/>, oldest first.</summary>
		internal void CutOlderThan(double cutoff)
		{
			bool changed = false;

			while (_polylines.Count > 0)
			{
				RunChain line = _polylines[0];
				int count = 0;
				while (count < line.Count && line.Times[count] <= cutoff)
					count++;

				if (count == 0)
					break;

				Total = Total - count;
				changed = true;

				// A partly expired line is trimmed, and the loop ends because every later line is
				// newer.
				if (count < line.Count)
				{
					line.RemoveFirst(count);
					break;
				}

				_polylines.RemoveAt(0);
			}

			if (changed)
				_runsDirty = true;
		}

		/// <summary>Keeps the point count bounded, dropping the oldest points in chunks.</summary>
		private void TrimTail()
		{
			if (Total <= TrailRunStore.MaxPointsPerTrail)
				return;

			// For example, with Total at 8193 and a limit of 8192, 256 points go. Whole oldest
			// lines are removed while they fit within that number, the remainder is cut from the
			// next line, and Total ends at 7937.
			int toDrop = Math.Max(Total - TrailRunStore.MaxPointsPerTrail, TrimChunk);
			while (toDrop > 0 && _polylines.Count > 0)
			{
				RunChain oldest = _polylines[0];
				if (oldest.Count <= toDrop)
				{
					toDrop -= oldest.Count;
					Total -= oldest.Count;
					_polylines.RemoveAt(0);
				}
				else
				{
					oldest.RemoveFirst(toDrop);
					Total -= toDrop;
					toDrop = 0;
				}
			}
			_runsDirty = true;
		}
	}

	/// <summary>
	/// All players' trails, keyed by player id. Records positions, expires faded points and
	/// drops players and instances that are gone.
	/// </summary>
	internal sealed class TrailRunStore(Action<string> log = null)
    {
		/// <summary>
		/// MinStep and MaxJump are world distances compared against Vector3.Distance. FadeLength is
		/// in seconds.
		/// </summary>
		public const float MinStep = 1f;
		public const float MaxJump = 250f;
		public const int MaxPointsPerTrail = 8192;
		public const float FadeLength = 30f;

        /// <summary>
        /// Every recorded time comes from this value, and Expire measures ages against it, so it
        /// must be set before recording and before expiring.
        /// </summary>
        private double _wallClockNowSeconds;
		public double WallClockNowSeconds { get => _wallClockNowSeconds; set => _wallClockNowSeconds = value; }

        /// <summary>
        /// The dictionary gives lookup by player id and the list gives a stable drawing order.
        /// UpdatePlayerTile, PruneMissing and Clear keep the two in step.
        /// </summary>
        private readonly Dictionary<ulong, TrailRun> _runs = new Dictionary<ulong, TrailRun>();
		private readonly List<TrailRun> _runList = new List<TrailRun>();

		// Reused every prune without allocating.
		private readonly HashSet<uint> _liveInstances = new HashSet<uint>();

        /// <summary>
        /// Enables logging without coupling the trail code to the plugin's configuration.
        /// </summary>
		private readonly Action<string> _log = log;

        public IReadOnlyList<TrailRun> Trails 	=> _runList;

		/// <summary>
		/// Records a player's position, creating their trail if needed.
		///
		/// A player with no instance id cannot be attributed to anyone's copy, so their point
		/// is dropped rather than drawn.
		/// </summary>
		public void UpdatePlayerTile(ulong playerId, string name, Vector3 p, uint instanceId)
		{
			if (!_runs.TryGetValue(playerId, out TrailRun ln))
			{
				TrailRun ax = new TrailRun();
				ax.RunId = playerId;
				ln = ax;
				_runs[playerId] = ln;
				_runList.Add(ln);
			}

			ln.Name = name;

			if (instanceId == 0)
			{
				// Only the first sample of a suppressed streak is logged. The counter then feeds
				// the resume message.
				if (ln.SuppressedCount == 0)
				{
                    _log?.Invoke($"no instance id for '{name}' ({playerId:X16}) -- trail suppressed. Points " +
                                 "that cannot be attributed to an instance may belong to a copy nobody is in, so they are dropped rather than drawn.");
                }

                ln.MarkSuppressed();

                return;
			}

			// ln.Add resets SuppressedCount, so the resume message is written once per streak.
			if (ln.SuppressedCount > 0)
                _log?.Invoke($"instance id for '{name}' ({playerId:X16}) is back ({instanceId}) after {ln.SuppressedCount} suppressed sample(s); trail resumes.");

			ln.Add(p, instanceId, WallClockNowSeconds);
		}

		/// <summary>
		/// Removes points that have fully faded: older than the fade start plus the fade length.
		/// A fade start of zero or less keeps everything.
		/// </summary>
		public void Expire(float fadeStartSeconds)
		{
			if (fadeStartSeconds <= 0f)
				return;

			// With the clock at 1000 and a fade start of 60, the cutoff is 1000 - 60 - 30 = 910.
			// That is exactly the age at which FadeFactor reaches 0.
			double cutoff = WallClockNowSeconds - fadeStartSeconds - FadeLength;
			foreach (TrailRun run in _runList)
				run.CutOlderThan(cutoff);
		}

		/// <summary>Opacity of a point of the given age: 1 until the fade start, then down to 0 over <see cref="FadeLength"/>.</summary>
		public static float FadeFactor(double age, float fadeStartSeconds)
		{
			if (fadeStartSeconds <= 0f || age <= fadeStartSeconds)
				return 1f;

			// With a fade start of 60, an age of 75 gives 1 - 15/30 = 0.5, and any age of 90 or
			// more gives 0.
			return Math.Clamp(1f - (float)(age - fadeStartSeconds) / FadeLength, 0f, 1f);
		}

		/// <summary>
		/// Removes the trails of players not in <paramref name="survivingIDs"/>, then every line recorded
		/// in an instance that neither the local player nor any remaining trail is in.
		/// </summary>
		public void PruneMissing(IEnumerable<ulong> survivingIDs, uint currentInstanceId)
		{
			// Departed players are removed first, so their last instance no longer counts as live.
			// Instance id 0 is never added to the live set. If the set ends up empty,
			// RemoveLinesNotIn keeps every line.
			HashSet<ulong> surviving = new HashSet<ulong>(survivingIDs);

			for (var i = _runList.Count - 1; i >= 0; i--)
			{
                if (!surviving.Contains(_runList[i].RunId))
				{
                    _runs.Remove(_runList[i].RunId);
					_runList.RemoveAt(i);
				}
			}

			_liveInstances.Clear();
			if (currentInstanceId != 0)
				_liveInstances.Add(currentInstanceId);

			foreach (var tr in _runList) 
				if (tr.InstanceId != 0)
					_liveInstances.Add(tr.InstanceId);

			foreach (var tr in _runList)
				tr.RemoveLinesNotIn(_liveInstances);
		}

		/// <summary>
		/// Clear drops all trails but leaves the clock untouched.
		/// </summary>
		public void Clear()
		{
			_runs.Clear();
			_runList.Clear();
		}
	}
}
