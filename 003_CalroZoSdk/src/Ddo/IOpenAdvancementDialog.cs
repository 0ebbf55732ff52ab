namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Open a class advancement dialog variant: variant DID plus class DID.
/// </summary>
public interface IOpenAdvancementDialog : ICloneable
{
    /// <summary>
    /// VariantDid picks which advancement dialog opens; ClassDid picks the class it applies to.
    /// </summary>
    uint VariantDid { get; }
    uint ClassDid { get; }
}
