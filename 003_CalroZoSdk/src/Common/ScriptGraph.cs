/*
 * Walks script tables and their node graphs. FindScript gathers the nodes stored under one key in
 * a table and, depth-first, in every table it includes, loading each table at most once. Collect
 * then flattens node trees into a list by following every output port, except at type 15 nodes,
 * where it follows one branch chosen from a property value supplied by the caller.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
	public static class ScriptGraph
	{
		public static List<ScriptNode> FindScript(IDatFile clientGameLogic, IPropertyMaster propertyMaster, uint scriptTableId, uint fxKey)
		{
			List<ScriptNode> found = [];
			FindScriptRecursive(clientGameLogic, propertyMaster, scriptTableId, fxKey, found, []);
			return found;
		}

		private static void FindScriptRecursive(IDatFile clientGameLogic, IPropertyMaster propertyMaster, uint scriptTableId, uint fxKey,
			List<ScriptNode> found, HashSet<uint> visited)
		{
			// Id 0 ends this branch of the walk. The shared visited set stops cycles: if A
			// includes B and B includes A, each table is loaded once.
			if (scriptTableId == 0 || !visited.Add(scriptTableId)) return;

			ScriptTable scriptTable;
			// Any load failure is swallowed, so a broken included table contributes nothing and
			// the rest of the walk continues.
			try
			{
				scriptTable = ScriptTable.Load(clientGameLogic, scriptTableId, propertyMaster);
			}
			catch
			{
				return;
			}

			if (scriptTable == null) return;

			List<ScriptNode> nodes;
			// The key is cast to int for the lookup. A table's own nodes are added before those of
			// the tables it includes.
			if (scriptTable.Scripts != null && scriptTable.Scripts.TryGetValue((int)fxKey, out nodes))
			{
				if (nodes != null)
				{
					foreach (ScriptNode node in nodes)
					{
						if (node != null) found.Add(node);
					}
				}
			}

			foreach (uint alias in scriptTable.Includes ?? [])
			{
				FindScriptRecursive(clientGameLogic, propertyMaster, alias, fxKey, found, visited);
			}
		}

		public static List<ScriptNode> Collect(IEnumerable<ScriptNode> nodes, Func<uint, uint?> propertyValue)
		{
			List<ScriptNode> actions = [];
			Collect(nodes, propertyValue, actions, 0);
			return actions;
		}

		private static void Collect(IEnumerable<ScriptNode> nodes, Func<uint, uint?> propertyValue, List<ScriptNode> actions, int depth)
		{
			// Depth 0 is the caller's list; anything nested past depth 24 is dropped silently.
			if (nodes == null || depth > 24) return;

			foreach (ScriptNode node in nodes)
			{
				if (node == null) continue;
				// A type 15 node is not itself added; only the nodes reached through its chosen
				// branch are.
				if (node.TypeId == 15)
				{
					CollectSelectValue(node, propertyValue, actions, depth);
					continue;
				}

				actions.Add(node);

				foreach (NodePort port in node.Outputs ?? [])
					Collect(port.Nodes, propertyValue, actions, depth + 1);
			}
		}

		private static void CollectSelectValue(ScriptNode node, Func<uint, uint?> propertyValue, List<ScriptNode> actions, int depth)
		{
			const uint SelectPropertyId = 0x9Fu;

			// Property 0x9F names the property key to test. If it is 0 or absent, no value is
			// looked up and only the fallback can be taken.
			uint selectedPropertyKeyId = ReadUInt(node, SelectPropertyId) ?? 0;
			uint? selected = selectedPropertyKeyId != 0 ? propertyValue(selectedPropertyKeyId) : null;

			NodePort branch = null;
			NodePort fallback = null;

			// The branch is the first switch-value output holding a property with that key whose
			// value equals the selected value; the fallback is the first output carrying other
			// data. Example: key 7 resolves to 3 with outputs [other, switch 7=2, switch 7=3], so
			// the third output is chosen; with no match, the first output is used.
			foreach (NodePort output in node.Outputs ?? [])
			{
				if (output.NodeData is not SwitchValueData switchValue)
				{
					fallback ??= output;
					continue;
				}

				if (branch == null && selected != null)
				{
					foreach (var property in switchValue.Properties ?? [])
					{
						if (property.PropertyId != selectedPropertyKeyId)
							continue;

						if (ReadUInt(property) == selected)
						{
							branch = output;
							break;
						}
					}
				}
			}

			NodePort selectedBranch = branch ?? fallback;
			if (selectedBranch != null)
				Collect(selectedBranch.Nodes, propertyValue, actions, depth + 1);
		}

		public static uint? ReadUInt(ScriptNode node, uint propertyId)
		{
			if (node?.Properties == null || !node.Properties.TryGetValue(propertyId, out var property))
				return null;

			return ReadUInt(property);
		}

		private static uint? ReadUInt(IProperty property)
		{
			switch (property)
			{
				case IUInt32Property p:
					return p.UInt32Value;
				case IInt32Property p:
					return p.Int32Value is int v ? (uint?)v : null;
				case IByteProperty p:
					return p.ByteValue;
				default:
					return null;
			}
		}
	}
}
