namespace FenraVex.Common.Trust;

/// <summary>
/// Keeps the newest revocation sequence this machine has accepted.
/// </summary>
public interface IRevocationHighWater
{
    /// <summary>Reads the newest accepted sequence, zero when none has been recorded.</summary>
    long Read();

    /// <summary>Records a sequence as accepted, never moving the mark backwards.</summary>
    void Advance(long sequence);
}
