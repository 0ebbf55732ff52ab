/*
 * The hulls ShapeCache derives: Shape and its kind, the triangles of a hull, HullBuilder, which
 * welds a triangle soup on a grid into a hull's vertex and triangle lists, and PhysicsMeshes,
 * which reads a physics mesh from whichever dat holds it.
 */
namespace CalroZo.Mapster;

using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Dat;

internal enum ShapeKind
{
	/// <summary>No hull could be derived (Shape.Marker).</summary>
	None,
	BoundingBox,
	PhysicsMesh,
	OBoundingBoxes,
	Capsules,
	RenderMesh,
}

/// <summary>One triangle of a hull: three indices into its vertices and the face normal.</summary>
internal readonly struct HullTriangle
{
	public readonly int A;
	public readonly int B;
	public readonly int C;
	public readonly Vector3 Normal;

	public HullTriangle(int a, int b, int c, Vector3 normal)
	{
		A = a;
		B = b;
		C = c;
		Normal = normal;
	}
}

/// <summary>The outline hull of one item, in its local space.</summary>
internal sealed class Shape
{
	public uint ItemId;
	public ShapeKind Kind;
	public Vector3[] Vertices;
	public HullTriangle[] Triangles;
	public int[] TriangleIndices;
	public Vector3 Min;
	public Vector3 Max;
	public bool IsBoundingBox;

	/// <summary>Half the diagonal of the bounds.</summary>
	public float HullRadius => (Max - Min).Length() * 0.5f;

	/// <summary>The stand-in stored for an item without a hull, so it is not derived again.</summary>
	public static Shape Marker(uint itemId) => new Shape { ItemId = itemId, Kind = ShapeKind.None };
}

internal static class HullBuilder
{
	/// <summary>
	/// Welds the points on a grid of 1/resolutionScale units and keeps each triangle that still
	/// has three distinct corners, once.
	/// </summary>
	public static HullTriangle[] BuildTriangles(IReadOnlyList<Vector3> points, List<int> indices, float resolutionScale, out Vector3[] vertices, out int[] triangles)
	{
		float scale = MathF.Max(resolutionScale, 1e-3f);
		var welded = new Dictionary<(int, int, int), int>();
		var weldedPoints = new List<Vector3>();
		var map = new int[points.Count];
		for (int i = 0; i < points.Count; i++)
		{
			Vector3 p = points[i];
			var key = ((int)MathF.Round(p.X * scale), (int)MathF.Round(p.Y * scale), (int)MathF.Round(p.Z * scale));
			if (!welded.TryGetValue(key, out int index))
			{
				index = weldedPoints.Count;
				welded[key] = index;
				weldedPoints.Add(p);
			}
			map[i] = index;
		}

		var seen = new HashSet<(int, int, int)>();
		var result = new List<HullTriangle>();
		var flat = new List<int>();
		for (int i = 0; i + 2 < indices.Count; i += 3)
		{
			int a = map[indices[i]], b = map[indices[i + 1]], c = map[indices[i + 2]];
			if (a == b || b == c || a == c)
				continue;
			int low = Math.Min(a, Math.Min(b, c)), high = Math.Max(a, Math.Max(b, c));
			if (!seen.Add((low, a + b + c - low - high, high)))
				continue;
			Vector3 normal = Vector3.Cross(weldedPoints[b] - weldedPoints[a], weldedPoints[c] - weldedPoints[a]);
			result.Add(new HullTriangle(a, b, c, normal.LengthSquared() > 0f ? Vector3.Normalize(normal) : Vector3.UnitZ));
			flat.Add(a);
			flat.Add(b);
			flat.Add(c);
		}

		vertices = weldedPoints.ToArray();
		triangles = flat.ToArray();
		return result.ToArray();
	}

	/// <summary>The eight corners of a box; bit 0 of the index picks max X, bit 1 max Y, bit 2 max Z.</summary>
	public static Vector3[] BoxCorners(Vector3 min, Vector3 max)
	{
		var corners = new Vector3[8];
		for (int i = 0; i < 8; i++)
			corners[i] = new Vector3((i & 1) != 0 ? max.X : min.X, (i & 2) != 0 ? max.Y : min.Y, (i & 4) != 0 ? max.Z : min.Z);
		return corners;
	}

	private static readonly int[] BoxTriangles =
	{
		0, 2, 1, 1, 2, 3, // bottom
		4, 5, 6, 5, 7, 6, // top
		0, 1, 4, 1, 5, 4, // front
		2, 6, 3, 3, 6, 7, // back
		0, 4, 2, 2, 4, 6, // left
		1, 3, 5, 3, 7, 5, // right
	};

	/// <summary>The twelve outward triangles of a box whose corners (BoxCorners order) start at baseVertex.</summary>
	public static void AppendBoxIndices(List<int> indices, int baseVertex)
	{
		foreach (int index in BoxTriangles)
			indices.Add(baseVertex + index);
	}
}

internal static class PhysicsMeshes
{
	/// <summary>The physics mesh of that id from the general or game-logic dat; null for id 0 or one neither holds.</summary>
	public static PhysicsMesh Load(IDatFile general, IDatFile gamelogic, uint id)
	{
		if (id == 0)
			return null;
		IDatFile dat = general?.HasFile(id) == true ? general : gamelogic?.HasFile(id) == true ? gamelogic : null;
		if (dat == null)
			return null;
		using var reader = new BinaryReader(new MemoryStream(dat.GetFileContents(id)));
		return new PhysicsMesh(id, reader);
	}
}
