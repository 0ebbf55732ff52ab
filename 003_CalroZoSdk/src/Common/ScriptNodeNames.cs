namespace CalroZo.Sdk.Common;

/// <summary>
/// String constants for the script patches.
/// </summary>
public static class ScriptNodeNames
{
    /// <summary>
    /// Changes the entity appearance (clothing, character attributes, physics, textures, hair, etc.).
    /// </summary>
    public const string Appearance = "Appearance";

    /// <summary>
    /// Visual behaviors on an entity.
    /// </summary>
    public const string EntityVFX = "EntityVFX";

    /// <summary>
    /// Pertaining to <see cref="IMeshInfo"/>.
    /// </summary>
    public const string MeshFX = "MeshFX";

    /// <summary>
    /// Pertaining to <see cref="IParticleInfo"/>.
    /// </summary>
    public const string Particle = "Particle";

    /// <summary>
    /// Pertaining to <see cref="IRunInfo"/>.
    /// </summary>
    public const string Run = "Run";

    /// <summary>
    /// Pertaining to <see cref="IScriptletInfo"/>.
    /// </summary>
    public const string Scriptlet = "Scriptlet";

    /// <summary>
    /// Pertaining to <see cref="ISetPropertyInfo"/>.
    /// </summary>
    public const string SetProperty = "SetProperty";

    /// <summary>
    /// Pertaining to <see cref="ISoundInfo"/>.
    /// </summary>
    public const string Sound = "Sound";

    /// <summary>
    /// Pertaining to <see cref="IStreakInfo"/>.
    /// </summary>
    public const string Streak = "Streak";

    /// <summary>
    /// Pertaining to <see cref="ISwitchInfo"/>.
    /// </summary>
    public const string Switch = "Switch";
}
