/*
 * Keeps three separate maps of enhancement trees, each behind its own lock, so work on one map
 * does not wait on another. Readers get a new list or a single item taken under the lock. Writers
 * set one entry by key, and the Replace methods swap in a whole dictionary at once. The key a tree
 * is stored under is separate from its Did, and the single-tree lookups match on Did.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using 죮;

namespace 줅;

internal static class EnhancementTreeStore
{
	private static object primaryLock = new object();

	private static Dictionary<uint, global::죮.EnhancementTreeItem> primaryTrees = new Dictionary<uint, global::죮.EnhancementTreeItem>();

	private static object secondaryLock = new object();

	private static Dictionary<uint, global::죮.EnhancementTreeItem> secondaryTrees = new Dictionary<uint, global::죮.EnhancementTreeItem>();

	private static object tertiaryLock = new object();

	private static Dictionary<uint, global::죮.EnhancementTreeItem> tertiaryTrees = new Dictionary<uint, global::죮.EnhancementTreeItem>();

	public static List<IEnhancementTree> GetPrimaryTrees()
	{
		lock (primaryLock)
		{
			// The list is built inside the lock, so callers can enumerate it while other threads
			// write to the map.
			return primaryTrees.Values.Select((Func<global::죮.EnhancementTreeItem, IEnhancementTree>)((global::죮.EnhancementTreeItem tree) => tree)).ToList();
		}
	}

	public static IEnhancementTree GetPrimaryTree(uint did)
	{
		lock (primaryLock)
		{
			// Scans the values, not the keys, and returns the first tree whose Did matches, or
			// null when none does. For example, after SetPrimaryTree(5, tree) where tree.Did is 7,
			// GetPrimaryTree(7) finds it, but GetPrimaryTree(5) does not unless another tree has
			// Did 5.
			return primaryTrees.Values.FirstOrDefault((global::죮.EnhancementTreeItem tree) => tree.Did == did);
		}
	}

	public static List<IEnhancementTree> GetSecondaryTrees()
	{
		lock (secondaryLock)
		{
			return secondaryTrees.Values.Select((Func<global::죮.EnhancementTreeItem, IEnhancementTree>)((global::죮.EnhancementTreeItem tree) => tree)).ToList();
		}
	}

	public static IEnhancementTree GetSecondaryTree(uint did)
	{
		lock (secondaryLock)
		{
			return secondaryTrees.Values.FirstOrDefault((global::죮.EnhancementTreeItem tree) => tree.Did == did);
		}
	}

	public static List<IEnhancementTree> GetTertiaryTrees()
	{
		lock (tertiaryLock)
		{
			return tertiaryTrees.Values.Select((Func<global::죮.EnhancementTreeItem, IEnhancementTree>)((global::죮.EnhancementTreeItem tree) => tree)).ToList();
		}
	}

	public static IEnhancementTree GetTertiaryTree(uint did)
	{
		lock (tertiaryLock)
		{
			return tertiaryTrees.Values.FirstOrDefault((global::죮.EnhancementTreeItem tree) => tree.Did == did);
		}
	}

	public static void SetPrimaryTree(uint key, global::죮.EnhancementTreeItem tree)
	{
		lock (primaryLock)
		{
			primaryTrees[key] = tree;
		}
	}

	public static void SetSecondaryTree(uint key, global::죮.EnhancementTreeItem tree)
	{
		lock (secondaryLock)
		{
			secondaryTrees[key] = tree;
		}
	}

	public static void SetTertiaryTree(uint key, global::죮.EnhancementTreeItem tree)
	{
		lock (tertiaryLock)
		{
			tertiaryTrees[key] = tree;
		}
	}

	public static void ReplacePrimaryTrees(Dictionary<uint, global::죮.EnhancementTreeItem> trees)
	{
		lock (primaryLock)
		{
			// The store keeps the passed dictionary itself as its map, so later Set and ClearAll
			// calls change that same instance.
			primaryTrees = trees;
		}
	}

	public static void ReplaceSecondaryTrees(Dictionary<uint, global::죮.EnhancementTreeItem> trees)
	{
		lock (secondaryLock)
		{
			secondaryTrees = trees;
		}
	}

	public static void ReplaceTertiaryTrees(Dictionary<uint, global::죮.EnhancementTreeItem> trees)
	{
		lock (tertiaryLock)
		{
			tertiaryTrees = trees;
		}
	}

	/// <summary>
	/// Each map is cleared under its own lock in turn, so another thread can briefly see the
	/// primary map empty while the others still hold trees.
	/// </summary>
	public static void ClearAll()
	{
		lock (primaryLock)
		{
			primaryTrees.Clear();
		}

		lock (secondaryLock)
		{
			secondaryTrees.Clear();
		}

		lock (tertiaryLock)
		{
			tertiaryTrees.Clear();
		}
	}
}
