namespace CalroZo.Sdk.Common;

/// <summary>
/// Types of files.
/// </summary>
public enum SoundFileType
{
    /// <summary>
    /// Niche use Ogg Vorbis format.
    /// </summary>
    OggVorbis0 = 0,

    /// <summary>
    /// Common Ogg Vorbis format.
    /// </summary>
    OggVorbis1 = 1,
    RiffWave = 4,

    /// <summary>
    /// Niche use Ogg Vorbis format.
    /// </summary>
    OggVorbis5 = 5
}
