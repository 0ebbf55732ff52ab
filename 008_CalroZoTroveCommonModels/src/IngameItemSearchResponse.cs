using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models
{
    /// <summary>
    /// A response sent FROM trove, or from our internal cache
    /// </summary>
    public class IngameItemSearchResponse
    {
        /// <summary>
        /// Parameterless constructor leaves Items null.
        /// </summary>
        public IngameItemSearchResponse()
        {
        }

        public IngameItemSearchResponse(List<Item> items)
        {
            // The given list is stored as passed, not copied.
            Items = items;
        }

        public List<Item> Items { get; set; }
        public int TotalMatches { get; set; }
        public long TotalMilliseconds { get; set; }
        public int CurrentPage { get; set; }
        /// <summary>
        /// Paging totals are set by whoever fills the response; nothing here keeps them consistent
        /// with Items.
        /// </summary>
        public int PageCount { get; set; }
    }
}
