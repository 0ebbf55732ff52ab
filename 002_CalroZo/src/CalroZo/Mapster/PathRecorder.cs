/*
 * Records the player's walk as a path of world points in the current area's folder (see
 * PathFiles). The controller binds it to an area, starts it with the player's position, feeds it
 * the position on each update and stops it, which saves the file and reports its name.
 */
using System;
using System.IO;
using System.Numerics;

namespace 챑;

internal sealed class PathRecorder
{
    /// <summary>A point closer than this to the last one is not recorded.</summary>
    public const float MinStep = 1f;

    private readonly string pathsRoot;
    private readonly bool overwrite;
    private readonly Action<string> log;
    private readonly Action<string> fileChanged;
    private readonly Func<uint, string> areaNameAt;
    private Vector3[] points = new Vector3[256];
    private int count;

    /// <param name="metaDataPath">Plugin folder; paths live under its paths folder.</param>
    /// <param name="pathsRoot">Folder holding the area folders instead, or null.</param>
    /// <param name="overwrite">Whether a recording replaces a path of the same name, rather than taking a free name.</param>
    /// <param name="log">Failure messages.</param>
    /// <param name="fileChanged">Told the name of each path file written.</param>
    /// <param name="areaNameAt">Area name lookup, for folder names.</param>
    public PathRecorder(string metaDataPath, string pathsRoot, bool overwrite, Action<string> log, Action<string> fileChanged, Func<uint, string> areaNameAt)
    {
        this.pathsRoot = pathsRoot ?? Path.Combine(metaDataPath, "paths");
        this.overwrite = overwrite;
        this.log = log;
        this.fileChanged = fileChanged;
        this.areaNameAt = areaNameAt;
    }

    public uint AreaDid { get; private set; }

    /// <summary>The current area's folder, or null before an area is set.</summary>
    public string Folder { get; private set; }

    public bool IsRecording { get; private set; }

    public bool IsPaused { get; set; }

    /// <summary>Name of the path being or last recorded.</summary>
    public string Name { get; private set; }

    public DateTime StartedUtc { get; private set; }

    /// <summary>The recorded points; only the first PointCount are valid.</summary>
    public Vector3[] Points => points;

    public int PointCount => count;

    /// <summary>True while a recording, or the last one still on disk, has a line.</summary>
    public bool HasPath => count >= 2;

    /// <summary>Binds the recorder to an area; a recording still running is stopped and saved first unless keepRecording.</summary>
    public void SetArea(uint areaDid, bool keepRecording)
    {
        if (areaDid == AreaDid)
            return;
        if (IsRecording && !keepRecording)
            Stop();
        AreaDid = areaDid;
        Folder = areaDid == 0u ? null : Path.Combine(pathsRoot, PathFiles.AreaFolderName(areaDid, areaNameAt));
        if (!IsRecording)
            count = 0;
    }

    /// <summary>The name a recording started with this name would be saved under.</summary>
    public string PreviewName(string name)
    {
        string clean = PathFiles.SanitizeName(name);
        return overwrite || Folder == null ? clean : PathFiles.UniqueName(Folder, clean);
    }

    public bool Start(string name, Vector3 start)
    {
        if (IsRecording || Folder == null)
            return false;
        Name = PreviewName(name);
        count = 0;
        points[count++] = start;
        StartedUtc = DateTime.UtcNow;
        IsPaused = false;
        IsRecording = true;
        return true;
    }

    public void AddPoint(Vector3 position)
    {
        if (!IsRecording || IsPaused)
            return;
        if (count > 0 && Vector3.Distance(points[count - 1], position) < MinStep)
            return;
        if (count == points.Length)
            Array.Resize(ref points, points.Length * 2);
        points[count++] = position;
    }

    /// <summary>Writes the recording so far; a path needs two points.</summary>
    public bool Save()
    {
        if (Folder == null || Name == null || count < 2)
            return false;
        try
        {
            PathFiles.Write(PathFiles.FullPath(Folder, Name), points, count);
        }
        catch (Exception ex)
        {
            log?.Invoke("path save failed (" + Name + "): " + ex.Message);
            return false;
        }
        fileChanged?.Invoke(Name);
        return true;
    }

    /// <summary>Ends a recording and saves it.</summary>
    public void Stop()
    {
        if (!IsRecording)
            return;
        IsRecording = false;
        IsPaused = false;
        Save();
    }

    /// <summary>After the folder changed on disk: a last path whose file is gone no longer counts.</summary>
    public void Reload()
    {
        if (!IsRecording && Folder != null && Name != null && !File.Exists(PathFiles.FullPath(Folder, Name)))
            count = 0;
    }

    /// <summary>Text commands: stop, save, pause, resume, status.</summary>
    public string RunCommand(string command)
    {
        switch ((command ?? "").Trim().ToLowerInvariant())
        {
            case "stop":
                if (!IsRecording)
                    return "Not recording.";
                Stop();
                return "Saved path '" + Name + "'.";
            case "save":
                return Save() ? "Saved path '" + Name + "'." : "Nothing to save.";
            case "pause":
            case "resume":
                if (!IsRecording)
                    return "Not recording.";
                IsPaused = command.Trim().Equals("pause", StringComparison.OrdinalIgnoreCase);
                return IsPaused ? "Recording paused." : "Recording resumed.";
            case "status":
            case "":
                return IsRecording ? $"Recording '{Name}' ({count} points){(IsPaused ? ", paused" : "")}." : "Not recording.";
            default:
                return "Unknown path command '" + command.Trim() + "'. Try stop, save, pause, resume or status.";
        }
    }
}
