/*
 * Reads an alert's title and description as string-info properties from a collection that is
 * resolved again on every access.
 */
using FenraVex.Network;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace FenraVex.Sdk.Ddo;

internal class AddAlert : IAddAlert
{
    public IPropertyCollection? Collection { get; set; }

    public uint RawDid { get; set; }

    /// <summary>
    /// A RawDid of 0 is reported as no did.
    /// </summary>
    public uint? Did
    {
        get
        {
            if (RawDid == 0u) return null;
            else
                return RawDid;
        }
    }
    public string? Title => this.ResolveCollection()?.GetStringInfoProperty(0x100015D1)?.Text;
    public string? Description => this.ResolveCollection()?.GetStringInfoProperty(0x100015D0)?.Text;
    /// <summary>
    /// A nonzero RawDid selects the collection by that id. Otherwise the assigned Collection is
    /// used, unless its 0x100015CD int value names another collection that can be found, in which
    /// case that collection is used instead.
    /// </summary>
    private IPropertyCollection? ResolveCollection()
    {
        var properties = this.Collection;

        IPropertyCollection? fallback = null;

        if (this.RawDid != 0)
        {
            properties = global::죮.PropertyMasterHolder.줅().GetPropertyCollection(this.RawDid);
        }
        else
        {
            var expireCollectionRef = properties?.GetInt32PropertyValue(0x100015CD);
            fallback = expireCollectionRef is not null ? global::죮.PropertyMasterHolder.줅().GetPropertyCollection((uint)expireCollectionRef) : null;
        }

        return fallback ?? properties;
    }
}
