namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A resurrection confirmation request: the full caster message, plus the spell name
/// and caster name extracted from it.
/// </summary>
public interface IConfirmResurrectionMessage : ICloneable
{
    /// <summary>
    /// Spell and Caster are taken from FullMessage, so FullMessage is the source to fall back on.
    /// </summary>
    string FullMessage { get; }
    string Spell { get; }
    string Caster { get; }
}
