/*
 * Searches the items held in a set of in-memory caches and returns one sorted page of results.
 * LocalSearch turns the request into a single item predicate and passes it to every cache's
 * Search. It then gives each returned item an account display name, sorts by the requested order
 * and cuts out a page of 100. Inside the predicate, the text match runs first, through
 * FuzzyMatchesText or ExactMatchesText, followed by a chain of filters in which the first failing
 * one rejects the item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models
{
    public class CacheSearchClient
    {
        /// <summary>
        /// Keeps the caller's list instance rather than a copy, so caches later added to or removed
        /// from it take part in later searches.
        /// </summary>
        private readonly List<TroveCache> _caches;

        public CacheSearchClient(List<TroveCache> caches)
        {
            // A null list becomes an empty one, so LocalSearch then reports zero matches instead
            // of throwing.
            _caches = caches ?? new List<TroveCache>();
        }

        public IngameItemSearchResponse LocalSearch(IngameItemSearchRequest request)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var response = new IngameItemSearchResponse();
            IEnumerable<Item> all = new List<Item>();

            var predicate = CreateSearchPredicate(request);

            // Each item a cache yields has its AccountDisplayName overwritten with the cache's
            // SubscriptionAlias, or the shortened key hash if there is no alias. The query is
            // deferred, so this runs only when the query is enumerated below.
            all = _caches.SelectMany(cache => cache.Search(predicate).Select(item =>
            {
                item.AccountDisplayName = cache.SubscriptionAlias ?? ShortenSubscriptionKeyHash(cache.SubscriptionKeyHash);
                return item;
            }));

            // Sort ensures results remain stable across pages
            IOrderedEnumerable<Item> sortedList;

            // Character and Account orders use three keys to break ties. The default sorts by Name
            // only; OrderBy is stable, so items with equal names keep the order the caches
            // produced them in.
            switch (request.SortOrder)
            {
                case IngameItemSortOrder.Character:
                    sortedList = all
                        .OrderBy(item => item.CharacterName)
                        .ThenBy(item => item.Name)
                        .ThenBy(item => item.AccountDisplayName);
                    break;
                case IngameItemSortOrder.Account:
                    sortedList = all
                        .OrderBy(item => item.AccountDisplayName)
                        .ThenBy(item => item.CharacterName)
                        .ThenBy(item => item.Name);
                    break;
                default:
                    sortedList = all.OrderBy(item => item.Name);
                    break;
            }

            all = sortedList;

            // Pages are 1-based and hold 100 items: Page 3 skips 200 and takes items 201 to 300,
            // and a null Page means page 1.
            response.Items = all
                    .Skip(((request.Page ?? 1) - 1) * 100)
                    .Take(100)
                    .ToList();

            // all is still a deferred query, so Count enumerates it again, rerunning the cache
            // searches, the display-name assignment and the sort.
            response.TotalMatches = all.Count();
            response.CurrentPage = request.Page ?? 1;
            // Dividing by 100d keeps the fraction for Math.Ceiling: 250 matches give 2.5, so 3
            // pages; zero matches give zero pages while CurrentPage stays 1.
            response.PageCount = (int)Math.Ceiling((response.TotalMatches / 100d));

            response.TotalMilliseconds = stopwatch.ElapsedMilliseconds;

            return response;
        }

        /// <summary>
        /// For example "abcdefgh" becomes "abcde...". Five characters or fewer come back unchanged,
        /// and null or whitespace gives null, which leaves the display name null when the alias is
        /// also missing.
        /// </summary>
        private static string ShortenSubscriptionKeyHash(string subscriptionKeyHash)
        {
            if (string.IsNullOrWhiteSpace(subscriptionKeyHash)) return null;
            if (subscriptionKeyHash.Length <= 5) return subscriptionKeyHash;
            return subscriptionKeyHash.Substring(0, 5) + "...";
        }

        private Func<Item, bool> CreateSearchPredicate(IngameItemSearchRequest request)
        {
            return (Item i) =>
            {
                // A null request rejects every item.
                if (i is null || request is null)
                    return false;

                // --- 1. TEXT SEARCH ---
                var loweredSearchText = request.SearchText?.Trim()?.Length > 0 ? request.SearchText?.ToLower() : null;
                var nameTextPassed = true;
                // The blank check trims the text, but loweredSearchText is not trimmed, so leading
                // or trailing spaces reach the matchers. Exact matching treats the whole string as
                // one substring; fuzzy matching handles each space-separated word separately.
                if (request.SearchText?.Trim()?.Length > 0)
                {
                    nameTextPassed =
                                                request.Exact == true
                                                    ? ExactMatchesText(loweredSearchText, i, request.SearchInDescriptions == true)
                                                    : FuzzyMatchesText(loweredSearchText, i, request.SearchInDescriptions == true);
                }

                if (nameTextPassed == false)
                    return false;

                // Any non-null MissingEffects value requires the hover text to mention missing
                // effects. When Hover is null the comparison yields null rather than false, so the
                // item is not rejected here.
                if (request.MissingEffects is not null)
                {
                    if (i.Hover?.Contains("Missing Effects") == false)
                        return false;
                }

                if (request.MissingEffects == "Current" && i.OwnerId != request.CharacterId)
                    return false;

                // The range is inclusive, defaults to 1 to 99, and treats an unset MinimumLevel as
                // 1. With MinLevel 10 and MaxLevel 20, levels 10 and 20 pass, while 25 or an unset
                // level fail.
                var minLvl = request.MinLevel ?? 1;
                var maxLvl = request.MaxLevel ?? 99;
                if (minLvl > (i.MinimumLevel ?? 1) || (i.MinimumLevel ?? 1) > maxLvl)
                    return false;

                // For each list filter, a null or empty list means no restriction.
                if (request.ArmorType is not null && request.ArmorType.Count > 0 && !request.ArmorType.Contains(i.ArmorType))
                    return false;

                if (request.ShieldType is not null && request.ShieldType.Count > 0)
                {
                    // A shield passes if any one of its types is requested; an item with no shield
                    // types fails.
                    if (!(i.ShieldType ?? new List<string>()).Any(st => request.ShieldType.Contains(st)))
                        return false;
                }

                if (request.WeaponTypes is not null && request.WeaponTypes.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(i.WeaponType) || !request.WeaponTypes.Contains(i.WeaponType))
                        return false;
                }

                if (request.WeaponProficiency is not null && request.WeaponProficiency.Count > 0 && !request.WeaponProficiency.Contains(i.Proficiency))
                    return false;

                if (request.SearchLocations.HasValue)
                {
                    // The item passes if its EquipsToFlags share at least one bit with
                    // SearchLocations. Missing flags count as 0 and always fail.
                    if ((i.EquipsToFlags.GetValueOrDefault() & request.SearchLocations.Value) == 0)
                        return false;
                }

                if (request.ItemType is not null && request.ItemType.Count > 0)
                {
                    // An item passes if its ItemType is listed. It also passes if UnknownItemType
                    // is listed and its type is blank or does not parse as a WeenieType.
                    if (
                        !(
                            request.ItemType.Contains(IngameItemSearchRequest.UnknownItemType)
                            &&
                            (
                                string.IsNullOrWhiteSpace(i.ItemType)
                                ||
                                  !Enum.TryParse<WeenieType>(i.ItemType, out _)
                            )
                        )
                        &&
                        !request.ItemType.Contains(i.ItemType)
                    )
                        return false;
                }

                if (request.ItemSubType is not null && request.ItemSubType.Count > 0 && !request.ItemSubType.Contains(i.ItemSubType))
                    return false;

                // --- 2. TAGS & AUGMENTS ---
                if (request.MinorArtifact == true && i.IsMinorArtifact != true)
                    return false;

                // requirementMatch is ANDed across entries, so every entry must hold. With "Red"
                // and "<Empty>", the item needs at least one slot coloured Red, Purple or Orange,
                // and no slot may hold an effect.
                if (request.AugmentSlot is not null && request.AugmentSlot.Count > 0)
                {
                    bool requirementMatch = true;
                    foreach (var augmentFilter in request.AugmentSlot)
                    {
                        // Red also accepts Purple and Orange slots, Yellow accepts Green and
                        // Orange, and Blue accepts Purple and Green. Any unbracketed text other
                        // than these three must equal a slot's Color exactly.
                        if (augmentFilter == "<Multiple>")
                            requirementMatch &= (i.AugmentSlots?.Count ?? 0) >= 2;
                        else if (augmentFilter == "<Filled>")
                            requirementMatch &= (i.AugmentSlots?.Count ?? 0) >= 1 && i.AugmentSlots.Any(a => a.Effect is not null);
                        else if (augmentFilter == "<Empty>")
                            requirementMatch &= (i.AugmentSlots?.Count ?? 0) >= 1 && i.AugmentSlots.All(a => a.Effect is null);
                        else if (augmentFilter == "<No Augments>")
                            requirementMatch &= (i.AugmentSlots?.Count ?? 0) == 0;
                        else if (augmentFilter == "<Exclude Colorless>")
                            requirementMatch &= !(i.AugmentSlots?.Any(a => a.Color == "Colorless") ?? false);
                        // Grouped colors
                        else if (augmentFilter == "Red")
                            requirementMatch &= (i.AugmentSlots?.Any(a => a.Color == "Red") ?? false) || (i.AugmentSlots?.Any(a => a.Color == "Purple") ?? false) || (i.AugmentSlots?.Any(a => a.Color == "Orange") ?? false);
                        else if (augmentFilter == "Yellow")
                            requirementMatch &= (i.AugmentSlots?.Any(a => a.Color == "Yellow") ?? false) || (i.AugmentSlots?.Any(a => a.Color == "Green") ?? false) || (i.AugmentSlots?.Any(a => a.Color == "Orange") ?? false);
                        else if (augmentFilter == "Blue")
                            requirementMatch &= (i.AugmentSlots?.Any(a => a.Color == "Blue") ?? false) || (i.AugmentSlots?.Any(a => a.Color == "Purple") ?? false) || (i.AugmentSlots?.Any(a => a.Color == "Green") ?? false);
                        else // Individual color
                            requirementMatch &= i.AugmentSlots?.Any(a => a.Color == augmentFilter) ?? false;
                    }
                    if (!requirementMatch)
                        return false;
                }

                // A null SentientXp counts as -1, so only positive sentient XP passes.
                if (request.Sentience == true && (i.SentientXp ?? -1) <= 0)
                    return false;

                // Named true keeps Named and Raid treasure; Named false keeps everything else, so
                // it excludes raid items as well.
                if (request.Named is not null && request.Named.Value != (i != null ? (i.TreasureType == TreasureType.Named || i.TreasureType == TreasureType.Raid) : false))
                    return false;

                if (request.Raid == true && (i != null ? (i.TreasureType != TreasureType.Raid) : true))
                    return false;

                // These effect-name checks are case-sensitive, unlike the text search, which
                // lowercases both sides.
                if (request.Reaper == true && !(i?.Effects?.Where(e => e.Name?.Contains("Reaper") == true).Any() ?? false))
                    return false;

                // Mythic12 needs an effect name containing "Mythic" and "+1" or "+2"; Mythic34
                // does the same with "+3" or "+4".
                if (request.Mythic12 == true && !(i?.Effects?.Where(e => e.Name?.Contains("Mythic") == true && (e.Name.Contains("+1") || e.Name.Contains("+2"))).Any() ?? false))
                    return false;

                if (request.Mythic34 == true && !(i?.Effects?.Where(e => e.Name?.Contains("Mythic") == true && (e.Name.Contains("+3") || e.Name.Contains("+4"))).Any() ?? false))
                    return false;

                // Setting both Equipped and Unequipped rejects every item.
                if (request.Equipped == true && i?.Container != Container.Equipped)
                    return false;

                if (request.Unequipped == true && i?.Container == Container.Equipped)
                    return false;

                return true;
            };
        }

        /// <summary>
        /// Every word must appear in some searched field, but different words may come from
        /// different fields. For "flame ring", an item named "Ring" with an effect "Flametouched"
        /// matches. Words are removed as they are found, and the item matches when none remain.
        /// </summary>
        static bool FuzzyMatchesText(string loweredSearchText, Item i, bool searchInDescription)
        {
            var searchTerms = new List<string>();
            searchTerms.AddRange(loweredSearchText.Split(" "));

            searchTerms.RemoveAll(w => i.Name?.ToLower()?.Contains(w) == true);
            searchTerms.RemoveAll(w => i.Effects?.Where(e => e.Name?.ToLower().Contains(w) == true).Any() == true);
            searchTerms.RemoveAll(w => i.AugmentSlots?.Where(a => a.Effect?.Name?.ToLower().Contains(w) == true).Any() == true);
            searchTerms.RemoveAll(w => i.Filigrees?.Where(f => f.Name?.ToLower()?.Contains(w) == true).Any() == true);
            searchTerms.RemoveAll(w => i.ClickySpell?.SpellName?.ToLower()?.Contains(w) == true);
            searchTerms.RemoveAll(w => i.SetBonus1Name?.ToLower()?.Contains(w) == true || i.SetBonus2Name?.ToLower()?.Contains(w) == true);

            if (searchInDescription)
            {
                // Description fields are searched only when SearchInDescriptions was true.
                searchTerms.RemoveAll(w => i.Description?.ToLower()?.Contains(w) == true);
                searchTerms.RemoveAll(w => i.Effects?.Where(e => e.Description?.ToLower().Contains(w) == true).Any() == true);
                searchTerms.RemoveAll(w => i.AugmentSlots?.Where(a => a.Effect?.Description?.ToLower().Contains(w) == true).Any() == true);
                searchTerms.RemoveAll(w => i.Filigrees?.Where(a => a.Description?.ToLower().Contains(w) == true).Any() == true);
            }

            return searchTerms.Count == 0;
        }

        /// <summary>
        /// Matches when the whole lowered text, spaces included, is a substring of any single
        /// field; the first hit returns true.
        /// </summary>
        static bool ExactMatchesText(string loweredSearchText, Item i, bool searchInDescription)
        {
            if (i.Name?.ToLower()?.Contains(loweredSearchText) == true)
                return true;
            if (i.Effects?.Where(e => e.Name?.ToLower().Contains(loweredSearchText) == true).Any() == true)
                return true;
            if (i.AugmentSlots?.Where(a => a.Effect?.Name?.ToLower().Contains(loweredSearchText) == true).Any() == true)
                return true;
            if (i.Filigrees?.Where(f => f?.Name?.ToLower().Contains(loweredSearchText) == true).Any() == true)
                return true;
            if (i.ClickySpell?.SpellName?.ToLower()?.Contains(loweredSearchText) == true)
                return true;

            if (searchInDescription)
            {
                if (i.Description?.ToLower()?.Contains(loweredSearchText) == true)
                    return true;
                if (i.Effects?.Where(e => e?.Description?.ToLower().Contains(loweredSearchText) == true).Any() == true)
                    return true;
                if (i.AugmentSlots?.Where(a => a.Effect?.Description?.ToLower().Contains(loweredSearchText) == true).Any() == true)
                    return true;
                if (i.Filigrees?.Where(a => a.Description?.ToLower().Contains(loweredSearchText) == true).Any() == true)
                    return true;
            }
            // Set bonus names are checked whether or not descriptions are included.
            if (i.SetBonus1Name?.ToLower()?.Contains(loweredSearchText) == true)
                return true;
            if (i.SetBonus2Name?.ToLower()?.Contains(loweredSearchText) == true)
                return true;

            return false;
        }
    }
}
