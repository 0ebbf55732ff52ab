using FenraVex.Common;

namespace 죭
{
    public static class FenraVexConfigExtensions
    {
        public static void Save(this FenraVexConfig config, string path = null)
        {
            // Forwards to ConfigStore; a null path is passed on unchanged.
            ConfigStore.Save(config, path);
        }
    }
}
