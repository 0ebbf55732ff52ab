/*
 * Looks for the runner at a fixed relative path under the base directory and returns its full path
 * only when the file exists, otherwise null.
 */
using System.IO;

namespace FenraVex.App;

public sealed class RunnerDiscovery : IRunnerLocator
{
    private readonly IFileSystem fileSystem;
    private readonly string baseDirectory;

    public RunnerDiscovery(IFileSystem fileSystem, string baseDirectory)
    {
        this.fileSystem = fileSystem;
        this.baseDirectory = baseDirectory;
    }

    public string FindRunner()
    {
        string runnerPath = Path.Combine(baseDirectory, a.aq.쬏쬄(), a.aq.쬏쫎());
        if (!fileSystem.FileExists(runnerPath))
        {
            return null;
        }

        return runnerPath;
    }
}
