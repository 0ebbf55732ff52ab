// Stand-in, for the viewer's .NET Framework 4.8 build only (Mono): the SDK's game-archive reader and
// image exporter are built for .NET 10 alone, so on .NET Framework these two factories refuse to open
// the game's files. The viewer's callers catch that and fall back to its own fonts and to items drawn
// without icons, as they do when no game installation is found.
using System;

namespace CalroZo.Sdk.Dat
{
    public class DatFactory
    {
        public static IDatFile LoadDatFile(string filename) =>
            throw new PlatformNotSupportedException("The game archive reader has no .NET Framework build: " + filename);
    }
}

namespace CalroZo.Sdk.Exporters
{
    public static class ExporterFactory
    {
        public static IImageExporter GetImageExporter(string gamePath) =>
            throw new PlatformNotSupportedException("The game image exporter has no .NET Framework build: " + gamePath);
    }
}
