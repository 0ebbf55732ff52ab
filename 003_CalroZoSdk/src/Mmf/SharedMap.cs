/*
 * Named shared memory for the Mmf channels. On Windows this is the named kernel map, as before.
 * Named maps and named events are not supported on Linux, so there a map of the same name is a
 * file under /dev/shm (or the temp folder) mapped by every process that opens that name, and a
 * channel's liveness sign is an exclusive lock on a file of the event's name.
 */
using System.IO.MemoryMappedFiles;

namespace CalroZo.Sdk.Mmf;

internal static class SharedMap
{
    private static string PathOf(string name)
    {
        string folder = Directory.Exists("/dev/shm") ? "/dev/shm" : Path.GetTempPath();
        return Path.Combine(folder, name.Replace('/', '_').Replace('\\', '_'));
    }

    public static MemoryMappedFile CreateNew(string name, long capacity, MemoryMappedFileAccess access)
    {
        if (OperatingSystem.IsWindows())
            return MemoryMappedFile.CreateNew(name, capacity, access);
        // CreateNew fails with IOException when the name is taken, as the named map does.
        var file = new FileStream(PathOf(name), FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
        return MemoryMappedFile.CreateFromFile(file, null, capacity, access, HandleInheritability.None, false);
    }

    public static MemoryMappedFile CreateOrOpen(string name, long capacity, MemoryMappedFileAccess access)
    {
        if (OperatingSystem.IsWindows())
            return MemoryMappedFile.CreateOrOpen(name, capacity, access);
        var file = new FileStream(PathOf(name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
        return MemoryMappedFile.CreateFromFile(file, null, Math.Max(capacity, file.Length), access, HandleInheritability.None, false);
    }

    public static MemoryMappedFile OpenExisting(string name, MemoryMappedFileRights rights)
    {
        if (OperatingSystem.IsWindows())
            return MemoryMappedFile.OpenExisting(name, rights);
        string path = PathOf(name);
        if (!File.Exists(path))
            throw new FileNotFoundException(name, path);
        var file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
        return MemoryMappedFile.CreateFromFile(file, null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false);
    }

    /// <summary>Holds the liveness sign of a name until disposed (or the process ends).</summary>
    public static IDisposable HoldLiveness(string name) =>
        new FileStream(PathOf(name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 1, FileOptions.DeleteOnClose);

    /// <summary>True while some process holds the liveness sign of the name.</summary>
    public static bool IsAlive(string name)
    {
        string path = PathOf(name);
        if (!File.Exists(path))
            return false;
        try
        {
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                return false;
        }
        catch (IOException)
        {
            return true;
        }
        catch (UnauthorizedAccessException)
        {
            return true;
        }
    }
}
