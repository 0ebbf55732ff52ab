/*
 * Loads the embedded plug-in resource once, at construction, and keeps its bytes and file version
 * for the life of the object; when the resource is absent, both stay null and Present reports
 * false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace FenraVex.App
{
	public sealed class CompanionPayload : ICompanionPayload
	{
		private const string ResourceName = "FenraVex.App.dndpl.dll";
		private readonly byte[] bytes;
		private readonly string version;

		public CompanionPayload()
		{
			Assembly self = Assembly.GetExecutingAssembly();
			using (Stream stream = self.GetManifestResourceStream(ResourceName))
			{
				if (stream == null)
				{
					bytes = null;
					version = null;
					return;
				}
				using (MemoryStream buffer = new MemoryStream())
				{
					stream.CopyTo(buffer);
					bytes = buffer.ToArray();
				}
			}
			// Reached only when the resource was found, so ComputeVersion never receives a null
			// array.
			version = ComputeVersion(bytes);
		}

		public bool Present
		{
			get { return bytes != null; }
		}

		public byte[] GetBytes()
		{
			// Returns the stored array itself, not a copy.
			return bytes;
		}

		public string GetVersion()
		{
			return version;
		}

		/// <summary>
		/// Reads the file version of the embedded plug-in through a scratch copy
		/// in the temp folder.
		/// </summary>
		private static string ComputeVersion(byte[] bytes)
		{
			// FileVersionInfo reads from a path, so the bytes go to a temp file; the GUID in the
			// name keeps concurrent instances from colliding on the same scratch file.
			string scratch = Path.Combine(Path.GetTempPath(), ResourceName + Guid.NewGuid().ToString("N") + ".dll");
			try
			{
				File.WriteAllBytes(scratch, bytes);
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(scratch);
				return string.IsNullOrEmpty(info.FileVersion) ? null : info.FileVersion;
			}
			catch
			{
				return null;
			}
			finally
			{
				try { File.Delete(scratch); }
				catch
				{
					// scratch file stays for the next TEMP cleanup pass
				}
			}
		}
	}
}
