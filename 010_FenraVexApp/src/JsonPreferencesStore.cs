/*
 * Keeps app preferences as indented JSON at one path through the injected file system. Load falls
 * back to a new default AppPreferences when the file is absent, unreadable or malformed, so
 * callers never get null; Save creates the parent folder first, then overwrites the whole file.
 */
using FenraVex.App.Configuration;
using Newtonsoft.Json;

namespace FenraVex.App;

/// <summary>
/// Stores the app preferences as indented JSON; a missing or unreadable file yields the defaults.
/// </summary>
public sealed class JsonPreferencesStore : IPreferencesStore
{
    private readonly IFileSystem _fileSystem;
    private readonly string _path;

    public JsonPreferencesStore(IFileSystem fileSystem, string path)
    {
        _fileSystem = fileSystem;
        _path = path;
    }

    public AppPreferences Load()
    {
        if (!_fileSystem.FileExists(_path))
        {
            return new AppPreferences();
        }
        try
        {
            // JSON text of "null" deserializes to null, hence the default fallback.
            return JsonConvert.DeserializeObject<AppPreferences>(_fileSystem.ReadAllText(_path)) ?? new AppPreferences();
        }
        catch
        {
            return new AppPreferences();
        }
    }

    public void Save(AppPreferences preferences)
    {
        var directory = System.IO.Path.GetDirectoryName(_path);
        // A bare file name has no directory part, so no folder is created then.
        if (!string.IsNullOrEmpty(directory))
        {
            _fileSystem.CreateDirectory(directory);
        }
        var json = JsonConvert.SerializeObject(preferences, Formatting.Indented);
        _fileSystem.WriteAllText(_path, json);
    }
}
