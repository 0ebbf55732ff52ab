#if NETFRAMEWORK
/// <summary>The float math the viewer uses, which .NET Framework 4.8 lacks.</summary>
internal static class MathF
{
    public static float Floor(float x) => (float)System.Math.Floor(x);
}
#endif
