/*
 * Read-only alert data: an optional Did, plus a title and description.
 */
#region Using Directives

using CalroZo.Sdk.Ddo;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IAddAlert
{
    uint? Did { get; }

    string Title { get; }

    string Description { get; }
}
