/*
 * Reads three counted lists in order: vertices, then triangles, then edges, each preceded by a
 * signed 32-bit count. The count properties report 0 for a list that was never created.
 */
namespace CalroZo.Sdk.Common
{
	public class RenderMeshFragmentTopology
	{
		public uint VertexCount => (uint?)Vertices?.Count ?? 0;
		public List<TopologyVertex> Vertices
		{
			get;
			private set;
		}

		public uint TriangleCount => (uint?)Triangles?.Count ?? 0;
		public List<TopologyTriangle> Triangles
		{
			get;
			private set;
		}

		public uint EdgeCount => (uint?)Edges?.Count ?? 0;
		public List<TopologyEdge> Edges
		{
			get;
			private set;
		}

		public RenderMeshFragmentTopology(BinaryReader reader)
		{
			int iter = reader.ReadInt32();
			// A zero or negative count reads nothing more and leaves the list null, so the next
			// count is read straight after it.
			if (iter > 0)
			{
				Vertices = new();
				while (iter-- > 0)
				{
					Vertices.Add(new(reader));
				}
			}

			iter = reader.ReadInt32();
			if (iter > 0)
			{
				Triangles = new();
				while (iter-- > 0)
				{
					Triangles.Add(new(reader));
				}
			}

			iter = reader.ReadInt32();
			if (iter > 0)
			{
				Edges = new();
				while (iter-- > 0)
				{
					Edges.Add(new(reader));
				}
			}
		}
	}
}
