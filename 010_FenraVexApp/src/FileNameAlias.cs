/*
 * Immutable holder that pairs a file name with a canonical value and a former value; all three are
 * set once in the constructor and only read afterwards.
 */
namespace FenraVex.App
{
	public sealed class FileNameAlias
	{
		private readonly string fileName;
		private readonly string canonical;
		private readonly string former;

		public FileNameAlias(string fileName, string canonical, string former)
		{
			this.fileName = fileName;
			this.canonical = canonical;
			this.former = former;
		}

		public string FileName
		{
			get { return fileName; }
		}

		public string Canonical
		{
			get { return canonical; }
		}

		public string Former
		{
			get { return former; }
		}
	}
}
