/*
 * Wave form property: a type code, plus base, amplitude, frequency, phase and roughness, each with
 * a velocity, plus key frames. No JSON attributes are set, so every member uses default naming.
 */
namespace CalroZo.Sdk.Properties
{

    public interface IWaveFormProperty : IProperty
    {
        uint WaveFormType { get; }
        float Amplitude { get; }
        float AmplitudeVelocity { get; }
        float Base { get; }
        float BaseVelocity { get; }
        float Frequency { get; }
        float FrequencyVelocity { get; }
        float[] KeyFrames { get; }
        float Phase { get; }
        float PhaseVelocity { get; }
        float Roughness { get; }
        float RoughnessVelocity { get; }
        byte UnkBool { get; }
        float UnkFloat { get; }
    }
}
