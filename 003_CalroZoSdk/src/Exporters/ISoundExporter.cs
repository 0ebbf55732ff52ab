/*
 * Contract for listing sound file ids and exporting, fetching or embedding sounds;
 * GetFileExtension takes a sound info id rather than a file id.
 */
using System.Collections.Generic;
namespace CalroZo.Sdk.Exporters
{
    public interface ISoundExporter
    {
        IReadOnlyCollection<uint> SoundFileIds { get; }
        void ExportById(uint fileId, string outputFolder);
        byte[] GetSoundData(uint fileId, out string fileExtension);
        string GetFileExtension(uint soundInfoId);
        public string GetHtmlSource(uint fileId);
    }
}
