namespace CalroZo.Sdk.Properties
{
    /// <summary>
    /// An unsigned 64-bit property; the host's property arrays look properties up as this type.
    /// </summary>
    public interface IUInt64Property : IProperty
    {
    }
}
