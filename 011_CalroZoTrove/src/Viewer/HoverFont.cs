using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// The font the hover tooltips are drawn in.
	/// </summary>
	/// <remarks>
	/// The .ttf is carried as an embedded resource and loaded privately; when
	/// it cannot be loaded the system message-box font is used instead.
	/// </remarks>
	internal static class HoverFont
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("Trove-HoverFont");

		//	Lazy rather than static-constructed, so the font is only loaded
		//	once something actually asks for it.
		private static readonly Lazy<FontFamily> _family =
			new(Load);

		private static PrivateFontCollection _collection;
		/// <summary>
		/// Never freed, so the unmanaged buffer and the collection stay for the whole process.
		/// </summary>
		private static IntPtr _fontData;

		public static FontFamily Family => _family.Value;

		private static FontFamily Load()
		{
			try
			{
				var assembly = Assembly.GetExecutingAssembly();
				var name = Array.Find(assembly.GetManifestResourceNames(),
					candidate => candidate.EndsWith("NeoSans.ttf", StringComparison.OrdinalIgnoreCase));
				using var stream = name == null ? null : assembly.GetManifestResourceStream(name);
				if (stream != null)
				{
					using var memory = new MemoryStream();
					stream.CopyTo(memory);
					var bytes = memory.ToArray();

					//	AddMemoryFont does not copy the buffer, and the
					//	FontFamily built from it is used for as long as the
					//	process draws tooltips - so the unmanaged copy is kept
					//	for the life of the process.
					_fontData = Marshal.AllocCoTaskMem(bytes.Length);
					Marshal.Copy(bytes, 0, _fontData, bytes.Length);

					_collection = new PrivateFontCollection();
					_collection.AddMemoryFont(_fontData, bytes.Length);
					if (_collection.Families.Length > 0)
					{
						return _collection.Families[0];
					}
				}
			}
			catch (Exception ex)
			{
				_log.Warn("Could not load the embedded hover font; using the system font.", ex);
			}
			// Used both when the resource is missing and when it yields no families.
			return SystemFonts.MessageBoxFont.FontFamily;
		}
	}
}
