using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using 죮;

namespace 줅;

internal static class EnhancementTreeStore
{
	private static object primaryLock = new object();

	private static Dictionary<uint, 죺> primaryTrees = new Dictionary<uint, 죺>();

	private static object secondaryLock = new object();

	private static Dictionary<uint, 죺> secondaryTrees = new Dictionary<uint, 죺>();

	private static object tertiaryLock = new object();

	private static Dictionary<uint, 죺> tertiaryTrees = new Dictionary<uint, 죺>();

	public static List<IEnhancementTree> GetPrimaryTrees()
	{
		lock (primaryLock)
		{
			return primaryTrees.Values.Select((Func<죺, IEnhancementTree>)((죺 tree) => tree)).ToList();
		}
	}

	public static IEnhancementTree GetPrimaryTree(uint did)
	{
		lock (primaryLock)
		{
			return primaryTrees.Values.FirstOrDefault((죺 tree) => tree.Did == did);
		}
	}

	public static List<IEnhancementTree> GetSecondaryTrees()
	{
		lock (secondaryLock)
		{
			return secondaryTrees.Values.Select((Func<죺, IEnhancementTree>)((죺 tree) => tree)).ToList();
		}
	}

	public static IEnhancementTree GetSecondaryTree(uint did)
	{
		lock (secondaryLock)
		{
			return secondaryTrees.Values.FirstOrDefault((죺 tree) => tree.Did == did);
		}
	}

	public static List<IEnhancementTree> GetTertiaryTrees()
	{
		lock (tertiaryLock)
		{
			return tertiaryTrees.Values.Select((Func<죺, IEnhancementTree>)((죺 tree) => tree)).ToList();
		}
	}

	public static IEnhancementTree GetTertiaryTree(uint did)
	{
		lock (tertiaryLock)
		{
			return tertiaryTrees.Values.FirstOrDefault((죺 tree) => tree.Did == did);
		}
	}

	public static void SetPrimaryTree(uint key, 죺 tree)
	{
		lock (primaryLock)
		{
			primaryTrees[key] = tree;
		}
	}

	public static void SetSecondaryTree(uint key, 죺 tree)
	{
		lock (secondaryLock)
		{
			secondaryTrees[key] = tree;
		}
	}

	public static void SetTertiaryTree(uint key, 죺 tree)
	{
		lock (tertiaryLock)
		{
			tertiaryTrees[key] = tree;
		}
	}

	public static void ReplacePrimaryTrees(Dictionary<uint, 죺> trees)
	{
		lock (primaryLock)
		{
			primaryTrees = trees;
		}
	}

	public static void ReplaceSecondaryTrees(Dictionary<uint, 죺> trees)
	{
		lock (secondaryLock)
		{
			secondaryTrees = trees;
		}
	}

	public static void ReplaceTertiaryTrees(Dictionary<uint, 죺> trees)
	{
		lock (tertiaryLock)
		{
			tertiaryTrees = trees;
		}
	}

	public static void ClearAll()
	{
		primaryTrees.Clear();
		secondaryTrees.Clear();
		tertiaryTrees.Clear();
	}
}
