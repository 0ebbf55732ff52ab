using FenraVex.Common;

namespace 죭
{
    public static class FenraVexConfigExtensions
    {
        public static void Save(this FenraVexConfig config, string path = null)
        {
            // Forwards to ConfigPersistence; a null path is passed on unchanged.
            ConfigPersistence.Save(config, path);
        }
    }
}
