/*
 * Resolves an outline hull for a game item off the caller's thread and keeps it for later lookups.
 * Get is the entry point: a miss reserves the id in pending, and a background task runs Derive,
 * which opens the dat files once through EnsureDats and follows the item's property to an
 * EntityDesc, a VisualDesc and a Setup before handing the Setup to Rasterize. Rasterize turns the
 * first usable geometry source into a point and index list for HullBuilder.BuildTriangles. Every
 * finished item ends up in shapes, found or not, and a failure also leaves a Shape.Marker
 * placeholder and a reason in origins, which Snapshot reports.
 */
namespace CalroZo.Mapster;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

// Derives world hulls for in-game entities from client dat data:
// walk item -> EntityDesc -> VisualDesc -> Setup -> proxy hull.
internal sealed class ShapeCache
{
	private readonly IGameDataProvider dataProvider;
	/// <summary>
	/// Written only under gate in EnsureDats, and read by Derive only after available is true.
	/// </summary>
	private IDatFile general;
	private IDatFile gamelogic;
	private IDatFile mesh;
	/// <summary>
	/// Volatile so the lock-free early checks in EnsureDats see values written under gate by
	/// another background task.
	/// </summary>
	private volatile bool available;
	private volatile bool checkedDats;

	/// <summary>
	/// Holds real hulls and markers alike, so a failed item is not derived again until Reset.
	/// </summary>
	private readonly ConcurrentDictionary<uint, Shape> shapes = new();
	/// <summary>
	/// Used as a concurrent set, and the byte value is never read; TryAdd lets exactly one caller
	/// start the task for an id.
	/// </summary>
	private readonly ConcurrentDictionary<uint, byte> pending = new();
	private readonly object gate = new();

	// Entities smaller than this in every dimension draw as their bounding box.
	public const float Resolution = 0.35f;

	// Resolution factor passed to the hull builder.
	public float ResolutionScale = 25f;

	// Why an item got no hull, or what failed while deriving it.
	private readonly ConcurrentDictionary<uint, string> origins = new();

	public ShapeCache(IGameDataProvider provider)
	{
		this.dataProvider = provider;
	}

	// Number of hulls resident in the cache.
	public int Count => this.shapes.Count;

	// One row per resident hull, ordered by item id.
	public List<Entry> Snapshot()
	{
		var list = new List<Entry>(this.shapes.Count);
		foreach (var kv in this.shapes)
		{
			// Triangles is zero for shapes built without a triangle array, such as the small
			// bounding-box case in Rasterize; Origin is present only when a reason was recorded.
			list.Add(new Entry { Id = kv.Key, Kind = kv.Value.Kind, Triangles = kv.Value.Triangles?.Length ?? 0,
				BBox = kv.Value.IsBoundingBox, Radius = kv.Value.HullRadius,
				Origin = this.origins.TryGetValue(kv.Key, out var origin) ? origin : null });
		}

		list.Sort((a, b) => a.Id.CompareTo(b.Id));
		return list;
	}

	// Returns the cached hull for `itemId`, kicking off an asynchronous derivation on
	// a background thread when the item has not been seen yet. Null until the hull is
	// ready.
	public Shape Get(uint itemId)
	{
		// Id 0 is never cached or derived.
		if (itemId == 0)
			return null;

		if (this.shapes.TryGetValue(itemId, out var shape))
			return shape;

		// A failed TryAdd means another call already queued this id and its result is not in
		// shapes yet.
		if (!this.pending.TryAdd(itemId, 0))
			return null; // derivation already in flight

		// The task is not awaited; every exception is caught inside, so none goes unobserved.
		_ = Task.Run(() =>
		{
			try
			{
				Shape derived = this.Derive(itemId, out string reason);
				if (derived != null)
					this.shapes[itemId] = derived;
				else
				{
					// The marker is stored so later calls return it instead of null and do not
					// queue the item again.
					this.origins[itemId] = reason ?? "no hull";
					this.shapes[itemId] = Shape.Marker(itemId);
				}
			}
			catch (Exception exception)
			{
				this.origins[itemId] = $"{exception.GetType().Name}: {exception.Message}";
				this.shapes[itemId] = Shape.Marker(itemId);
			}
			finally
			{
				// The id leaves pending only after shapes is written, and Get checks shapes first,
				// so no second derivation can start in between.
				this.pending.TryRemove(itemId, out _);
			}
		});

		return null;
	}

	// Drops all cached hulls; the next Get derives them again.
	public void Reset()
	{
		this.shapes.Clear();
		this.origins.Clear();
	}

	// True once the dats are loaded. A failed attempt is not repeated.
	private bool EnsureDats()
	{
		if (this.available)
			return true;

		// After a failure every caller returns false here without taking the lock.
		if (this.checkedDats)
			return false; // already failed

		lock (this.gate)
		{
			// Checked again because another thread may have finished loading while this one waited
			// on gate.
			if (this.available)
				return true;
			if (this.checkedDats)
				return false;

			try
			{
				string folder = this.dataProvider.ClientFolder;
				// An empty client folder counts as a permanent failure.
				if (string.IsNullOrEmpty(folder))
				{
					this.checkedDats = true;
					return false;
				}

				this.general = DatFactory.LoadDatFile(Path.Combine(folder, "client_general.dat"));
				this.gamelogic = DatFactory.LoadDatFile(Path.Combine(folder, "client_gamelogic.dat"));
				try
				{
					// Loaded in its own try so that a missing mesh dat leaves the other two files
					// usable.
					this.mesh = DatFactory.LoadDatFile(Path.Combine(folder, "client_mesh.dat"));
				}
				catch
				{
					this.mesh = null; // geometry is optional; hulls fall back to bounding geometry
				}

				// Availability depends only on general; a null general sets checkedDats, so
				// loading is never retried.
				this.available = this.general != null;
				this.checkedDats = !this.available;

			}
			catch
			{
				this.general = null;
				this.gamelogic = null;
				this.mesh = null;
				this.checkedDats = true;
			}

			return this.available;
		}
	}

	private Shape Derive(uint itemId, out string reason)
	{
		reason = null;

		if (!this.EnsureDats())
		{
			reason = "dat files unavailable";
			return null;
		}

		// A null PropertyMaster is treated the same as a missing collection.
		IPropertyCollection collection = this.dataProvider.PropertyMaster?.GetPropertyCollection(itemId);
		if (collection == null)
		{
			reason = "no property collection";
			return null;
		}

		// Property 273 supplies the id passed to EntityDesc.Load; an absent or zero value ends
		// derivation.
		int? physObjId = collection.GetInt32PropertyValue(273u);
		if (physObjId == null || physObjId.Value == 0)
		{
			reason = "no PhysObj";
			return null;
		}

		// The int is cast to uint bit for bit, so a negative value such as -1 becomes 0xFFFFFFFF.
		uint? visualDescId = EntityDesc.Load(this.gamelogic, (uint)physObjId.Value, this.dataProvider.PropertyMaster)?.VisualDescId;
		uint visualDesc = visualDescId ?? 0;
		if (visualDesc == 0)
		{
			reason = $"EntityDesc 0x{physObjId.Value:X8} has no VisualDescId";
			return null;
		}

		VisualDesc descriptor = VisualDesc.LoadVisualDescription(this.general, visualDesc);
		uint? setupId = descriptor?.AppearanceInfo?.SetupDid;
		uint setup = setupId ?? 0;
		if (setup == 0)
		{
			// Some entities resolve to a VisualDesc with no default appearance; fall back
			// to the first setup listed.
			if (descriptor?.SetupInfos != null)
			{
				// The first non-zero SetupDid in list order wins.
				foreach (AppearanceInfo info in descriptor.SetupInfos)
				{
					if (info?.SetupDid is uint candidate && candidate != 0)
					{
						setup = candidate;
						break;
					}
				}
			}
		}

		if (setup == 0)
		{
			reason = $"VisualDesc 0x{visualDesc:X8} has no SetupDid";
			return null;
		}
		// Checked before loading so that a missing Setup gets its own reason instead of a load
		// failure.
		if (!this.general.HasFile(setup))
		{
			reason = $"Setup 0x{setup:X8} missing from client_general";
			return null;
		}

		Setup parts = Setup.Load(this.general, setup, this.dataProvider.PropertyMaster);
		if (parts == null)
		{
			reason = $"Setup 0x{setup:X8} failed to load";
			return null;
		}

		// Every path of Rasterize returns a shape, so from here the item becomes a marker only if
		// an exception is thrown.
		return this.Rasterize(itemId, parts);
	}

	private Shape Rasterize(uint itemId, Setup parts)
	{
		BoundingBox box = parts.BoundingBox;
		// A missing box gives a zero size, which falls under Resolution and yields a bounding-box
		// shape with both corners at the origin.
		Vector3 min = box?.Min ?? Vector3.Zero;
		Vector3 max = box?.Max ?? Vector3.Zero;
		// The largest axis decides: max (0.3, 0.2, 0.1) from a zero min gives 0.3 < 0.35 and a
		// bounding box, while max (0.3, 0.5, 0.1) gives 0.5 and goes on to the geometry stages.
		Vector3 boxSize = max - min;

		// Entities smaller than the working resolution draw as their bounding box.
		if (MathF.Max(boxSize.X, MathF.Max(boxSize.Y, boxSize.Z)) < Resolution)
			return new Shape { ItemId = itemId, Kind = ShapeKind.BoundingBox, Min = min, Max = max, IsBoundingBox = true };

		// Entities without collision proxies use their render mesh first; otherwise the
		// order is physics mesh > OBoundingBoxes > capsules/spheres > whole Setup box.
		bool hasProxies = parts.PhysicsMeshId != 0
			|| parts.OBoundingBoxes?.Count > 0
			|| (parts.Capsules?.Count > 0)
			|| (parts.Spheres?.Count > 0);

		// When RasterizeRender finds nothing, the later stages still run.
		if (!hasProxies)
		{
			Shape hull = RasterizeRender(itemId, parts, min, max);
			if (hull != null)
				return hull;
		}

		// Physics mesh geometry.
		PhysicsMesh physics = PhysicsMeshes.Load(this.general, this.gamelogic, parts.PhysicsMeshId);
		// A null physics mesh falls through to the oriented boxes.
		if (physics != null)
		{
			// Flattens each triangle into three corner indices, in order.
			var indices = new List<int>(physics.Triangles.Count * 3);
			foreach (Triangle tri in physics.Triangles)
			{
				indices.Add(tri.a1);
				indices.Add(tri.a2);
				indices.Add(tri.a3);
			}

			HullTriangle[] triangles = HullBuilder.BuildTriangles(physics.Vertices, indices, this.ResolutionScale, out Vector3[] hullVertices, out int[] hullTriangles);
			// An empty result from BuildTriangles falls through to the next stage.
			if (triangles.Length > 0)
				return new Shape { ItemId = itemId, Kind = ShapeKind.PhysicsMesh, Vertices = hullVertices, Triangles = triangles, TriangleIndices = hullTriangles, Min = min, Max = max };
		}

		// OBoundingBoxes: boxes, each placed by its own transform.
		if (parts.OBoundingBoxes is { Count: > 0 } boxes)
		{
			var points = new List<Vector3>();
			var indices = new List<int>();

			foreach (OBoundingBox obb in boxes)
			{
				if (obb?.BoundingBox == null)
					continue;

				Vector3[] corners = HullBuilder.BoxCorners(obb.BoundingBox.Min, obb.BoundingBox.Max);
				Transform transform = obb.Transform;
				// Offsets this box's indices to its own eight corners, so the second box starts at
				// 8.
				int baseVertex = points.Count;
				foreach (Vector3 corner in corners)
					points.Add(ApplyTransform(corner, transform));

				HullBuilder.AppendBoxIndices(indices, baseVertex);
			}

			// No indices means every box was null, so the capsule and sphere stage is tried.
			if (indices.Count > 0)
			{
				HullTriangle[] triangles = HullBuilder.BuildTriangles(points, indices, this.ResolutionScale, out Vector3[] hullVertices, out int[] hullTriangles);
				if (triangles.Length > 0)
					return new Shape { ItemId = itemId, Kind = ShapeKind.OBoundingBoxes, Vertices = hullVertices, Triangles = triangles, TriangleIndices = hullTriangles, Min = min, Max = max };
			}
		}

		// Capsules and spheres, each as a box: a capsule covers its radius around the
		// base center and its height above it; a sphere covers its radius around its center.
		if ((parts.Capsules is { Count: > 0 }) || (parts.Spheres is { Count: > 0 }))
		{
			var points = new List<Vector3>();
			var indices = new List<int>();

			if (parts.Capsules != null)
			{
				foreach (Capsule capsule in parts.Capsules)
				{
					if (capsule == null)
						continue;

					// Radius 0.5, base (0, 0, 0) and height 2 give lo (-0.5, -0.5, 0) and hi (0.5,
					// 0.5, 2); the radius widens x and y only, not z.
					var cap = new Vector3(capsule.Radius, capsule.Radius, 0f);
					Vector3 lo = capsule.CenterBase - cap;
					Vector3 hi = capsule.CenterBase + cap + new Vector3(0f, 0f, capsule.Height);
					AppendBox(points, indices, lo, hi);
				}
			}

			if (parts.Spheres != null)
			{
				foreach (Sphere sphere in parts.Spheres)
				{
					if (sphere == null)
						continue;

					// A sphere becomes a cube with side 2 × radius, centred on its position.
					var radius = new Vector3(sphere.Radius, sphere.Radius, sphere.Radius);
					AppendBox(points, indices, sphere.Position - radius, sphere.Position + radius);
				}
			}

			if (indices.Count > 0)
			{
				HullTriangle[] triangles = HullBuilder.BuildTriangles(points, indices, this.ResolutionScale, out Vector3[] hullVertices, out int[] hullTriangles);
				if (triangles.Length > 0)
					return new Shape { ItemId = itemId, Kind = ShapeKind.Capsules, Vertices = hullVertices, Triangles = triangles, TriangleIndices = hullTriangles, Min = min, Max = max };
			}
		}

		// Last resort: the Setup's main bounding box, as a true box.
		var boxPoints = new List<Vector3>(HullBuilder.BoxCorners(min, max));
		var boxIndices = new List<int>();
		HullBuilder.AppendBoxIndices(boxIndices, 0);
		// This stage always returns a shape, even when BuildTriangles yields no triangles.
		HullTriangle[] boxTriangles = HullBuilder.BuildTriangles(boxPoints, boxIndices, this.ResolutionScale, out Vector3[] boxVertices, out int[] boxedTriangles);

		return new Shape { ItemId = itemId, Kind = ShapeKind.BoundingBox, Vertices = boxVertices, Triangles = boxTriangles, TriangleIndices = boxedTriangles, Min = min, Max = max };
	}

	// Appends a box's eight corners and its triangle indices to a point/index pair.
	private static void AppendBox(List<Vector3> points, List<int> indices, Vector3 min, Vector3 max)
	{
		int baseVertex = points.Count;
		points.AddRange(HullBuilder.BoxCorners(min, max));
		HullBuilder.AppendBoxIndices(indices, baseVertex);
	}

	private static Vector3 ApplyTransform(Vector3 local, Transform transform)
	{
		// With a null transform the corner stays in box-local space.
		if (transform == null)
			return local;

		// Scales per axis, then rotates, then adds Position, so the offset itself is not scaled.
		var scaled = new Vector3(local.X * transform.Scale.X, local.Y * transform.Scale.Y, local.Z * transform.Scale.Z);
		return Vector3.Transform(scaled, transform.Rotation) + transform.Position;
	}

	private Shape RasterizeRender(uint itemId, Setup parts, Vector3 min, Vector3 max)
	{
		// Render meshes are used as they are, with no per-part transform.
		if (this.mesh == null || parts.RenderMeshIds == null || parts.RenderMeshIds.Count == 0)
			return null;

		var points = new List<Vector3>();
		var indices = new List<int>();

		foreach (uint renderMeshId in parts.RenderMeshIds)
		{
			// Zero ids, ids absent from the mesh dat and meshes whose load throws are skipped one
			// at a time.
			if (renderMeshId == 0 || !this.mesh.HasFile(renderMeshId))
				continue;

			RenderMesh render;
			try
			{
				render = RenderMesh.Load(this.mesh, renderMeshId);
			}
			catch
			{
				continue;
			}

			if (render?.VertexArray == null || render.Indices == null)
				continue;

			// All meshes share one point list, so each mesh's indices are offset by the points
			// added before it.
			int baseVertex = points.Count;
			foreach (VertexSet set in render.VertexArray)
			{
				if (set?.Vertices == null)
					continue;

				foreach (DxVertex vertex in set.Vertices)
					points.Add(vertex?.Position ?? Vector3.Zero);
			}

			int vertexCount = points.Count - baseVertex;
			foreach (List<Triangle> group in render.Indices)
			{
				if (group == null)
					continue;

				foreach (Triangle tri in group)
				{
					// Only this mesh's own vertices count: for a mesh with 10 vertices, a triangle
					// using index 10 is dropped.
					if (tri.a1 < vertexCount && tri.a2 < vertexCount && tri.a3 < vertexCount)
					{
						indices.Add(baseVertex + tri.a1);
						indices.Add(baseVertex + tri.a2);
						indices.Add(baseVertex + tri.a3);
					}
				}
			}
		}

		// Fewer than three indices means no triangle survived, and null sends Rasterize on to the
		// proxy stages.
		if (indices.Count < 3)
			return null;

		HullTriangle[] triangles = HullBuilder.BuildTriangles(points, indices, this.ResolutionScale, out Vector3[] hullVertices, out int[] hullTriangles);
		if (triangles.Length == 0)
			return null;

		return new Shape { ItemId = itemId, Kind = ShapeKind.RenderMesh, Vertices = hullVertices, Triangles = triangles, TriangleIndices = hullTriangles, Min = min, Max = max };
	}

	// One row of Snapshot.
	public sealed class Entry
	{
		public uint Id;
		public ShapeKind Kind;
		public int Triangles;
		public bool BBox;
		/// <summary>
		/// Copied from the shape's HullRadius.
		/// </summary>
		public float Radius;
		public string Origin;
	}
}
