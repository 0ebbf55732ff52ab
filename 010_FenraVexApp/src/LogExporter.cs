/*
 * Gathers up to three rotated log files and the matching dump files under the CrashDumps
 * subfolder, reads each one fully into memory through the file-system abstraction, and passes the
 * list to the archive writer. Files that fail to read are counted and left out rather than ending
 * the export, and the result message reports both counts. Success needs at least one entry and a
 * write that does not throw one of the caught exception types.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FenraVex.App
{
	// Collects the application logs and crash dumps into one archive.
	public sealed class LogExporter : ILogExporter
	{
		private const string NativeDumpPrefix = "DH-native-";
		private const string DotnetDumpPrefix = "DH-dotnet-";
		private const string CrashDumpSuffix = "-crash.dmp";
		internal const string LogsDirectoryName = "Logs";

		private static readonly string[] LogFileNames = { "FenraVex.log", "FenraVex.log.1", "FenraVex.log.2" };

		private readonly IApprovedTargetFileSystem fileSystem;
		private readonly ILogArchiveWriter archiveWriter;
		private readonly string logDirectory;
		private readonly string crashDumpRoot;

		public LogExporter(IApprovedTargetFileSystem fileSystem, ILogArchiveWriter archiveWriter, string logDirectory, string crashDumpRoot)
		{
			this.fileSystem = fileSystem;
			this.archiveWriter = archiveWriter;
			this.logDirectory = logDirectory;
			this.crashDumpRoot = crashDumpRoot;
		}

		public LogExportResult Export(string destinationPath, bool includeFullDumps)
		{
			string directory = logDirectory;
			// A missing log folder ends the export at once, even when crash dumps would be
			// available.
			if (directory == null)
			{
				return new LogExportResult
				{
					Success = false,
					FileCount = 0,
					Message = "The log folder could not be located."
				};
			}
			List<LogArchiveEntry> entries = new List<LogArchiveEntry>();
			int skipped = 0;
			foreach (string name in LogFileNames)
			{
				string path = Path.Combine(directory, name);
				if (fileSystem.FileExists(path))
				{
					AddEntry(entries, path, name, ref skipped);
				}
			}
			if (!string.IsNullOrEmpty(crashDumpRoot))
			{
				string dumps = Path.Combine(crashDumpRoot, "CrashDumps");
				if (fileSystem.DirectoryExists(dumps))
				{
					foreach (string file in fileSystem.EnumerateFiles(dumps))
					{
						string name = Path.GetFileName(file);
						// && binds tighter than ||, so crash dumps are always taken and full dumps
						// only when includeFullDumps is true.
						if (IsCrashDump(name) || includeFullDumps && IsFullDump(name))
						{
							AddEntry(entries, file, "CrashDumps/" + name, ref skipped);
						}
					}
				}
			}
			// When nothing was read, no archive is written; the message tells an empty source
			// apart from one whose files all failed to read.
			if (entries.Count == 0)
			{
				return new LogExportResult
				{
					Success = false,
					FileCount = 0,
					Message = skipped <= 0
						? "There are no logs to export."
						: $"No logs were exported; {skipped} file(s) could not be read."
				};
			}
			try
			{
				archiveWriter.Write(destinationPath, entries);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				return new LogExportResult
				{
					Success = false,
					FileCount = 0,
					Message = "Could not write " + destinationPath + ": " + ex.Message
				};
			}
			return new LogExportResult
			{
				Success = true,
				FileCount = entries.Count,
				Message = skipped <= 0
					? $"Exported {entries.Count} file(s)."
					: $"Exported {entries.Count} file(s); {skipped} could not be read."
			};
		}

		public static bool IsCrashDump(string fileName)
		{
			if (fileName.StartsWith(NativeDumpPrefix, StringComparison.OrdinalIgnoreCase))
			{
				return fileName.EndsWith("-mini.dmp", StringComparison.OrdinalIgnoreCase);
			}
			if (!fileName.StartsWith(DotnetDumpPrefix, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			if (fileName.EndsWith(CrashDumpSuffix, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			// A .NET dump without the crash suffix still counts when everything after its last
			// hyphen is digits: "DH-dotnet-4120" gives the tail "4120" and passes, while
			// "DH-dotnet-4120.dmp" gives "4120.dmp" and fails on the dot.
			int separator = fileName.LastIndexOf("-", StringComparison.OrdinalIgnoreCase);
			if (separator < 0)
			{
				return false;
			}
			string tail = fileName.Substring(separator + "-".Length);
			// A name ending in a hyphen, such as "DH-dotnet-", leaves an empty tail and is
			// rejected.
			if (tail.Length == 0)
			{
				return false;
			}
			foreach (char c in tail)
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
			}
			return true;
		}

		public static bool IsFullDump(string fileName)
		{
			return fileName.StartsWith(NativeDumpPrefix, StringComparison.OrdinalIgnoreCase)
				&& fileName.EndsWith("-full.dmp", StringComparison.OrdinalIgnoreCase);
		}

		private void AddEntry(List<LogArchiveEntry> entries, string path, string entryName, ref int skipped)
		{
			try
			{
				// Only I/O and access failures are counted as skipped; any other exception from
				// the read propagates out of Export.
				entries.Add(new LogArchiveEntry(entryName, fileSystem.ReadAllBytes(path)));
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				skipped++;
			}
		}
	}
}
