using System.Numerics;

namespace CalroZo.Sdk;

/// <summary>
/// The game camera at one moment: eye, look-at target, field of view and angles in degrees.
/// </summary>
public readonly struct CameraView
{
    public static readonly CameraView Invalid = default;

    public CameraView(Vector3 eye, Vector3 target, float fovDegrees, float yawDegrees, float pitchDegrees, bool isValid)
    {
        Eye = eye;
        Target = target;
        FovDegrees = fovDegrees;
        YawDegrees = yawDegrees;
        PitchDegrees = pitchDegrees;
        IsValid = isValid;
    }

    public Vector3 Eye { get; }
    public Vector3 Target { get; }
    public float FovDegrees { get; }
    public float YawDegrees { get; }
    public float PitchDegrees { get; }
    public bool IsValid { get; }
}
