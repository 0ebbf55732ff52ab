namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// A page of bank items, sent with each incoming bank page.
/// </summary>
public interface IBankPage
{
    /// <summary>
    /// One page only; a full bank listing may arrive over several pages.
    /// </summary>
    IReadOnlyCollection<IBankItem> Items { get; }
}
