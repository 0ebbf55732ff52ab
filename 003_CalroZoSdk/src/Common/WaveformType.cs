/*
 * Waveform kinds stored as uint; zero is Invalid, which is separate from None at one.
 */
namespace CalroZo.Sdk.Common;

/// <summary>
/// Types of waveforms.
/// </summary>
public enum WaveformType : uint
{
    Invalid = 0,
    None = 1,
    Speed = 2,
    Noise = 3,
    Sine = 4,
    Square = 5,
    Bounce = 6,
    Perlin = 7,
    Fractal = 8,
    FrameLoop = 9,
    Keyframe = 10
}
