namespace CalroZo.Sdk.Exporters
{
    /// <summary>Creates the exporters over a game folder's archives.</summary>
    public static class ExporterFactory
    {
        /// <summary>The image exporter over the image archives in the folder (or the given archive).</summary>
        public static IImageExporter GetImageExporter(string directoryOrDatFile) => new DatDump.ImageCollection(directoryOrDatFile);
    }
}
