/*
 * Builds reusable vertex and index buffers for world-space overlays, and projects world points to
 * screen pixels. WorldTextMesh lays out a string as textured quads from FontGlyph metrics, such as
 * those in the WorldFont table, centred on an origin along the right and up vectors the caller
 * gives. WorldShapeMesh appends filled rounded rectangles and thick lines as plain coloured
 * triangles. Both meshes keep their arrays between uses and only reset their counts, so readers
 * must use VertexCount and IndexCount rather than array lengths. CameraProjection derives a Z-up
 * camera basis once from a CameraView and then maps any number of points to pixel coordinates,
 * while the remaining enums and structs hold map entry data.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Sdk;

namespace Mapster;
internal static class WorldFont
{
	/// <summary>
	/// Each U0..V1 pair in Glyphs is a fraction of this texture's width and height, in the 0 to 1
	/// range.
	/// </summary>
	public const string TextureResourceName = "CalroZo.Mapster.images.worldfont.png";
	/// <summary>
	/// Every Glyphs entry carries this same value in its Size field, and WorldTextMesh divides the
	/// requested size by it to scale Left, Top, Right, Bottom and Advance.
	/// </summary>
	public const float BaseSize = 64f;
	public const char FirstChar = ' ';
	public const char LastChar = '~';
	/// <summary>
	/// Accepts the inclusive range from FirstChar to LastChar, 95 characters, which matches the 95
	/// entries of Glyphs. Anything outside it, including control characters and all non-ASCII text,
	/// returns false.
	/// </summary>
	public static bool IsSupported(char c)
	{
		return c >= ' ' && !(c > '~');
	}
	/// <summary>
	/// One entry per supported character, in FontGlyph constructor order: texture box U0, V0, U1,
	/// V1; then pixel box Left, Top, Right, Bottom relative to the pen and baseline; then Advance
	/// and Size. WorldTextMesh subtracts Top from the baseline, so a negative Top reaches above it.
	/// Entries with an empty box still advance the pen but draw nothing.
	/// </summary>
	public static readonly FontGlyph[] Glyphs = new FontGlyph[]
	{
		new FontGlyph(0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 16f, 64f),
		new FontGlyph(0.892578f, 0.003906f, 0.916016f, 0.109375f, 1f, -51f, 13f, 3f, 14f, 64f),
		new FontGlyph(0.210938f, 0.666016f, 0.263672f, 0.707031f, -2f, -51f, 25f, -30f, 23f, 64f),
		new FontGlyph(0.003906f, 0.142578f, 0.089844f, 0.248047f, -1f, -51f, 43f, 3f, 42f, 64f),
		new FontGlyph(0.003906f, 0.003906f, 0.072266f, 0.138672f, 2f, -58f, 37f, 11f, 39f, 64f),
		new FontGlyph(0.09375f, 0.142578f, 0.195312f, 0.248047f, -1f, -51f, 51f, 3f, 51f, 64f),
		new FontGlyph(0.199219f, 0.142578f, 0.287109f, 0.248047f, 0f, -51f, 45f, 3f, 43f, 64f),
		new FontGlyph(0.267578f, 0.666016f, 0.298828f, 0.707031f, -2f, -51f, 14f, -30f, 12f, 64f),
		new FontGlyph(0.076172f, 0.003906f, 0.117188f, 0.136719f, 0f, -51f, 21f, 17f, 20f, 64f),
		new FontGlyph(0.121094f, 0.003906f, 0.162109f, 0.136719f, -1f, -51f, 20f, 17f, 20f, 64f),
		new FontGlyph(0.078125f, 0.666016f, 0.136719f, 0.722656f, 0f, -51f, 30f, -22f, 30f, 64f),
		new FontGlyph(0.003906f, 0.666016f, 0.074219f, 0.738281f, 1f, -43f, 37f, -6f, 39f, 64f),
		new FontGlyph(0.302734f, 0.666016f, 0.333984f, 0.705078f, -2f, -11f, 14f, 9f, 14f, 64f),
		new FontGlyph(0.546875f, 0.666016f, 0.589844f, 0.6875f, 0f, -24f, 22f, -13f, 21f, 64f),
		new FontGlyph(0.519531f, 0.666016f, 0.542969f, 0.693359f, 1f, -11f, 13f, 3f, 14f, 64f),
		new FontGlyph(0.291016f, 0.142578f, 0.34375f, 0.248047f, -2f, -51f, 25f, 3f, 23f, 64f),
		new FontGlyph(0.347656f, 0.142578f, 0.423828f, 0.248047f, 0f, -51f, 39f, 3f, 39f, 64f),
		new FontGlyph(0.427734f, 0.142578f, 0.470703f, 0.248047f, 5f, -51f, 27f, 3f, 39f, 64f),
		new FontGlyph(0.474609f, 0.142578f, 0.542969f, 0.248047f, 2f, -51f, 37f, 3f, 39f, 64f),
		new FontGlyph(0.546875f, 0.142578f, 0.615234f, 0.248047f, 2f, -51f, 37f, 3f, 39f, 64f),
		new FontGlyph(0.619141f, 0.142578f, 0.699219f, 0.248047f, -1f, -51f, 40f, 3f, 39f, 64f),
		new FontGlyph(0.703125f, 0.142578f, 0.773438f, 0.248047f, 1f, -51f, 37f, 3f, 39f, 64f),
		new FontGlyph(0.777344f, 0.142578f, 0.851562f, 0.248047f, 0f, -51f, 38f, 3f, 39f, 64f),
		new FontGlyph(0.855469f, 0.142578f, 0.927734f, 0.248047f, 1f, -51f, 38f, 3f, 39f, 64f),
		new FontGlyph(0.003906f, 0.251953f, 0.080078f, 0.357422f, 0f, -51f, 39f, 3f, 39f, 64f),
		new FontGlyph(0.083984f, 0.251953f, 0.158203f, 0.357422f, 0f, -51f, 38f, 3f, 39f, 64f),
		new FontGlyph(0.429688f, 0.580078f, 0.453125f, 0.660156f, 1f, -38f, 13f, 3f, 14f, 64f),
		new FontGlyph(0.826172f, 0.470703f, 0.859375f, 0.564453f, -3f, -38f, 14f, 10f, 14f, 64f),
		new FontGlyph(0.847656f, 0.580078f, 0.90625f, 0.654297f, 4f, -44f, 34f, -6f, 39f, 64f),
		new FontGlyph(0.140625f, 0.666016f, 0.207031f, 0.716797f, 2f, -38f, 36f, -12f, 39f, 64f),
		new FontGlyph(0.910156f, 0.580078f, 0.96875f, 0.654297f, 4f, -44f, 34f, -6f, 39f, 64f),
		new FontGlyph(0.162109f, 0.251953f, 0.21875f, 0.357422f, -1f, -51f, 28f, 3f, 29f, 64f),
		new FontGlyph(0.560547f, 0.003906f, 0.660156f, 0.111328f, -1f, -45f, 50f, 10f, 49f, 64f),
		new FontGlyph(0.222656f, 0.251953f, 0.308594f, 0.357422f, -2f, -51f, 42f, 3f, 41f, 64f),
		new FontGlyph(0.3125f, 0.251953f, 0.388672f, 0.357422f, 1f, -51f, 40f, 3f, 39f, 64f),
		new FontGlyph(0.392578f, 0.251953f, 0.462891f, 0.357422f, 0f, -51f, 36f, 3f, 35f, 64f),
		new FontGlyph(0.466797f, 0.251953f, 0.544922f, 0.357422f, 1f, -51f, 41f, 3f, 41f, 64f),
		new FontGlyph(0.548828f, 0.251953f, 0.615234f, 0.357422f, 1f, -51f, 35f, 3f, 35f, 64f),
		new FontGlyph(0.619141f, 0.251953f, 0.685547f, 0.357422f, 1f, -51f, 35f, 3f, 35f, 64f),
		new FontGlyph(0.689453f, 0.251953f, 0.763672f, 0.357422f, 0f, -51f, 38f, 3f, 39f, 64f),
		new FontGlyph(0.767578f, 0.251953f, 0.847656f, 0.357422f, 1f, -51f, 42f, 3f, 44f, 64f),
		new FontGlyph(0.851562f, 0.251953f, 0.876953f, 0.357422f, 2f, -51f, 15f, 3f, 17f, 64f),
		new FontGlyph(0.207031f, 0.003906f, 0.248047f, 0.132812f, -6f, -51f, 15f, 15f, 16f, 64f),
		new FontGlyph(0.880859f, 0.251953f, 0.957031f, 0.357422f, 1f, -51f, 40f, 3f, 39f, 64f),
		new FontGlyph(0.003906f, 0.361328f, 0.070312f, 0.466797f, 1f, -51f, 35f, 3f, 33f, 64f),
		new FontGlyph(0.074219f, 0.361328f, 0.164062f, 0.466797f, 1f, -51f, 47f, 3f, 49f, 64f),
		new FontGlyph(0.167969f, 0.361328f, 0.248047f, 0.466797f, 1f, -51f, 42f, 3f, 44f, 64f),
		new FontGlyph(0.251953f, 0.361328f, 0.333984f, 0.466797f, 0f, -51f, 42f, 3f, 42f, 64f),
		new FontGlyph(0.337891f, 0.361328f, 0.412109f, 0.466797f, 1f, -51f, 39f, 3f, 38f, 64f),
		new FontGlyph(0.251953f, 0.003906f, 0.333984f, 0.132812f, 0f, -51f, 42f, 15f, 42f, 64f),
		new FontGlyph(0.416016f, 0.361328f, 0.494141f, 0.466797f, 1f, -51f, 41f, 3f, 40f, 64f),
		new FontGlyph(0.498047f, 0.361328f, 0.566406f, 0.466797f, 0f, -51f, 35f, 3f, 35f, 64f),
		new FontGlyph(0.570312f, 0.361328f, 0.648438f, 0.466797f, -1f, -51f, 39f, 3f, 38f, 64f),
		new FontGlyph(0.652344f, 0.361328f, 0.730469f, 0.466797f, 1f, -51f, 41f, 3f, 42f, 64f),
		new FontGlyph(0.734375f, 0.361328f, 0.818359f, 0.466797f, -1f, -51f, 42f, 3f, 41f, 64f),
		new FontGlyph(0.822266f, 0.361328f, 0.929688f, 0.466797f, -1f, -51f, 54f, 3f, 53f, 64f),
		new FontGlyph(0.003906f, 0.470703f, 0.087891f, 0.576172f, -1f, -51f, 42f, 3f, 41f, 64f),
		new FontGlyph(0.091797f, 0.470703f, 0.169922f, 0.576172f, -1f, -51f, 39f, 3f, 37f, 64f),
		new FontGlyph(0.173828f, 0.470703f, 0.248047f, 0.576172f, 0f, -51f, 38f, 3f, 38f, 64f),
		new FontGlyph(0.337891f, 0.003906f, 0.378906f, 0.132812f, 2f, -51f, 23f, 15f, 21f, 64f),
		new FontGlyph(0.251953f, 0.470703f, 0.304688f, 0.576172f, -2f, -51f, 25f, 3f, 23f, 64f),
		new FontGlyph(0.382812f, 0.003906f, 0.423828f, 0.132812f, -2f, -51f, 19f, 15f, 21f, 64f),
		new FontGlyph(0.337891f, 0.666016f, 0.402344f, 0.701172f, 3f, -51f, 36f, -33f, 39f, 64f),
		new FontGlyph(0.59375f, 0.666016f, 0.675781f, 0.685547f, -5f, 0f, 37f, 10f, 32f, 64f),
		new FontGlyph(0.476562f, 0.666016f, 0.515625f, 0.697266f, -1f, -53f, 19f, -37f, 24f, 64f),
		new FontGlyph(0.863281f, 0.470703f, 0.925781f, 0.552734f, 0f, -39f, 32f, 3f, 33f, 64f),
		new FontGlyph(0.308594f, 0.470703f, 0.375f, 0.576172f, 1f, -51f, 35f, 3f, 35f, 64f),
		new FontGlyph(0.929688f, 0.470703f, 0.988281f, 0.552734f, 0f, -39f, 30f, 3f, 29f, 64f),
		new FontGlyph(0.378906f, 0.470703f, 0.445312f, 0.576172f, 0f, -51f, 34f, 3f, 35f, 64f),
		new FontGlyph(0.003906f, 0.580078f, 0.072266f, 0.662109f, 0f, -39f, 35f, 3f, 35f, 64f),
		new FontGlyph(0.664062f, 0.003906f, 0.71875f, 0.111328f, -2f, -52f, 26f, 3f, 24f, 64f),
		new FontGlyph(0.449219f, 0.470703f, 0.521484f, 0.576172f, 0f, -38f, 37f, 16f, 36f, 64f),
		new FontGlyph(0.525391f, 0.470703f, 0.591797f, 0.576172f, 1f, -51f, 35f, 3f, 36f, 64f),
		new FontGlyph(0.722656f, 0.003906f, 0.748047f, 0.111328f, 1f, -52f, 14f, 3f, 16f, 64f),
		new FontGlyph(0.166016f, 0.003906f, 0.203125f, 0.136719f, -5f, -52f, 14f, 16f, 16f, 64f),
		new FontGlyph(0.595703f, 0.470703f, 0.658203f, 0.576172f, 1f, -51f, 33f, 3f, 32f, 64f),
		new FontGlyph(0.662109f, 0.470703f, 0.6875f, 0.576172f, 1f, -51f, 14f, 3f, 16f, 64f),
		new FontGlyph(0.076172f, 0.580078f, 0.171875f, 0.662109f, 1f, -39f, 50f, 3f, 51f, 64f),
		new FontGlyph(0.175781f, 0.580078f, 0.242188f, 0.662109f, 1f, -39f, 35f, 3f, 36f, 64f),
		new FontGlyph(0.246094f, 0.580078f, 0.314453f, 0.662109f, 0f, -39f, 35f, 3f, 35f, 64f),
		new FontGlyph(0.751953f, 0.003906f, 0.818359f, 0.111328f, 1f, -39f, 35f, 16f, 35f, 64f),
		new FontGlyph(0.822266f, 0.003906f, 0.888672f, 0.111328f, 0f, -39f, 34f, 16f, 35f, 64f),
		new FontGlyph(0.318359f, 0.580078f, 0.363281f, 0.662109f, 1f, -39f, 24f, 3f, 22f, 64f),
		new FontGlyph(0.367188f, 0.580078f, 0.425781f, 0.662109f, 0f, -39f, 30f, 3f, 30f, 64f),
		new FontGlyph(0.765625f, 0.470703f, 0.822266f, 0.568359f, -2f, -47f, 27f, 3f, 25f, 64f),
		new FontGlyph(0.457031f, 0.580078f, 0.523438f, 0.660156f, 1f, -38f, 35f, 3f, 36f, 64f),
		new FontGlyph(0.527344f, 0.580078f, 0.597656f, 0.660156f, -1f, -38f, 35f, 3f, 34f, 64f),
		new FontGlyph(0.601562f, 0.580078f, 0.703125f, 0.660156f, -1f, -38f, 51f, 3f, 50f, 64f),
		new FontGlyph(0.707031f, 0.580078f, 0.779297f, 0.660156f, -1f, -38f, 36f, 3f, 35f, 64f),
		new FontGlyph(0.691406f, 0.470703f, 0.761719f, 0.576172f, -1f, -38f, 35f, 16f, 34f, 64f),
		new FontGlyph(0.783203f, 0.580078f, 0.84375f, 0.660156f, 0f, -38f, 31f, 3f, 31f, 64f),
		new FontGlyph(0.427734f, 0.003906f, 0.476562f, 0.132812f, -2f, -51f, 23f, 15f, 21f, 64f),
		new FontGlyph(0.480469f, 0.003906f, 0.503906f, 0.132812f, 2f, -51f, 14f, 15f, 16f, 64f),
		new FontGlyph(0.507812f, 0.003906f, 0.556641f, 0.132812f, -2f, -51f, 23f, 15f, 21f, 64f),
		new FontGlyph(0.40625f, 0.666016f, 0.472656f, 0.701172f, 2f, -37f, 36f, -19f, 39f, 64f)
	};
}
/// <summary>
/// Collects filled shapes as an indexed triangle list of coloured vertices; each call appends to
/// the current buffers until Clear resets the counts.
/// </summary>
internal sealed class WorldShapeMesh
{
	private const int CornerSegments = 3;
	public int VertexCount;
	public int IndexCount;
	/// <summary>
	/// Produces the outline samples for all four corners, segments + 1 per corner: 16 for segments
	/// 3 and 4 for segments 0. Quadrants run (+X,-Y), (+X,+Y), (-X,+Y), (-X,-Y), each sweeping a
	/// quarter turn from -90, 0, 90 and 180 degrees, so the list walks once around the rectangle
	/// with the angle rising. Quadrant 0, for example, goes from (cos, sin) = (0, -1) to (1, 0).
	/// </summary>
	private static WorldShapeMesh.CornerSample[] BuildCorners(int segments)
	{
		WorldShapeMesh.CornerSample[] corners = new WorldShapeMesh.CornerSample[4 * (segments + 1)];
		int count = 0;
		for (int quadrant = 0; quadrant < 4; quadrant++)
		{
			float signX = ((quadrant == 0 || quadrant == 1) ? 1f : -1f);
			float signY = quadrant switch
			{
				0 => -1f, 
				3 => -1f, 
				_ => 1f, 
			};
			float startAngle = -System.MathF.PI / 2f + quadrant * System.MathF.PI * 0.5f;
			for (int step = 0; step <= segments; step++)
			{
				// With no segments, each corner collapses to one sample with zero arc offset and
				// only the signs remain, which gives a plain rectangle's four corners.
				if (segments == 0)
				{
					corners[count++] = new WorldShapeMesh.CornerSample(0f, 0f, signX, signY);
					continue;
				}
				float angle = startAngle + (float)step / segments * System.MathF.PI * 0.5f;
				corners[count++] = new WorldShapeMesh.CornerSample(System.MathF.Cos(angle), System.MathF.Sin(angle), signX, signY);
			}
		}
		return corners;
	}
	/// <summary>
	/// Drops all shapes but keeps the arrays allocated, so later appends reuse them without
	/// allocating.
	/// </summary>
	public void Clear()
	{
		VertexCount = 0;
		IndexCount = 0;
	}
	/// <summary>
	/// Appends a rectangle centred on center, spanning halfWidth along axisX and halfHeight along
	/// axisY, as a triangle fan around a centre vertex. Each outline point is the inner corner
	/// (half extent minus radius, times the sign) plus the arc sample times the radius. The axes
	/// are used as given, so their lengths scale the shape.
	/// </summary>
	public void AddRoundedRect(Vector3 center, Vector3 axisX, Vector3 axisY, float halfWidth, float halfHeight, float cornerRadius, uint color)
	{
		if (halfWidth <= 0f || halfHeight <= 0f)
		{
			return;
		}
		// The radius cannot exceed the shorter half extent, so the inner rectangle never turns
		// inside out. Example: halfWidth 10, halfHeight 4 and cornerRadius 6 give radius 4, innerX
		// 6 and innerY 0, so the short ends become half circles.
		float radius = System.Math.Clamp(cornerRadius, 0f, System.MathF.Min(halfWidth, halfHeight));
		// Radii at or below 0.0001 use the four sharp samples: 5 vertices and 12 indices instead
		// of 17 and 48.
		WorldShapeMesh.CornerSample[] corners = ((radius > 0.0001f) ? WorldShapeMesh.RoundedCorners : WorldShapeMesh.SharpCorners);
		// Room for the centre, one vertex per sample and three indices per fan triangle is
		// reserved first, because the loops below write by index without checking bounds.
		EnsureCapacity(1 + corners.Length, 3 * corners.Length);
		int centerIndex = VertexCount;
		Vertices[VertexCount++] = new WorldDrawVertex(center, color);
		float innerX = halfWidth - radius;
		float innerY = halfHeight - radius;
		int firstEdge = VertexCount;
		for (int i = 0; i < corners.Length; i++)
		{
			WorldShapeMesh.CornerSample corner = corners[i];
			float offsetX = corner.SignX * innerX + corner.CosX * radius;
			float offsetY = corner.SignY * innerY + corner.SinY * radius;
			Vertices[VertexCount++] = new WorldDrawVertex(center + axisX * offsetX + axisY * offsetY, color);
		}
		// The modulo wraps the last triangle back to the first edge vertex, closing the fan. One
		// quadrant's last sample and the next quadrant's first share an angle: quadrant 0 ends at
		// (halfWidth, -innerY) and quadrant 1 starts at (halfWidth, innerY). The triangles joining
		// such pairs form the straight sides.
		for (int i = 0; i < corners.Length; i++)
		{
			Indices[IndexCount++] = centerIndex;
			Indices[IndexCount++] = firstEdge + i;
			Indices[IndexCount++] = firstEdge + (i + 1) % corners.Length;
		}
	}
	/// <summary>
	/// Appends a band from start to end as one quad of two triangles. side is scaled by half the
	/// width but not normalised, so only a unit vector perpendicular to the line gives the exact
	/// width. Lines of length up to about 0.0001 and non-positive widths add nothing.
	/// </summary>
	public void AddLine(Vector3 start, Vector3 end, Vector3 side, float width, uint color)
	{
		Vector3 direction = end - start;
		if (direction.LengthSquared() <= 1E-08f || width <= 0f)
		{
			return;
		}
		Vector3 halfSide = side * (width * 0.5f);
		EnsureCapacity(4, 6);
		int first = VertexCount;
		// Corners run start-left, start-right, end-right, end-left around the band, so triangles
		// (0,1,2) and (0,2,3) cover it without overlap.
		Vertices[first] = new WorldDrawVertex(start - halfSide, color);
		Vertices[first + 1] = new WorldDrawVertex(start + halfSide, color);
		Vertices[first + 2] = new WorldDrawVertex(end + halfSide, color);
		Vertices[first + 3] = new WorldDrawVertex(end - halfSide, color);
		VertexCount += 4;
		Indices[IndexCount++] = first;
		Indices[IndexCount++] = first + 1;
		Indices[IndexCount++] = first + 2;
		Indices[IndexCount++] = first;
		Indices[IndexCount++] = first + 2;
		Indices[IndexCount++] = first + 3;
	}
	/// <summary>
	/// Grows each array to the larger of the needed size and double its length, so repeated appends
	/// cost amortised constant time. Array.Resize keeps the existing contents, and the arrays never
	/// shrink.
	/// </summary>
	private void EnsureCapacity(int vertices, int indices)
	{
		if (VertexCount + vertices > Vertices.Length)
		{
			System.Array.Resize(ref Vertices, System.Math.Max(VertexCount + vertices, Vertices.Length * 2));
		}
		if (IndexCount + indices > Indices.Length)
		{
			System.Array.Resize(ref Indices, System.Math.Max(IndexCount + indices, Indices.Length * 2));
		}
	}
	/// <summary>
	/// The initial sizes hold 64 quads of 4 vertices and 6 indices before growing. The arrays can
	/// be longer than VertexCount and IndexCount, and only the counted prefix is valid.
	/// </summary>
	public WorldDrawVertex[] Vertices = new WorldDrawVertex[256];
	public int[] Indices = new int[384];
	private static readonly WorldShapeMesh.CornerSample[] RoundedCorners = BuildCorners(CornerSegments);
	private static readonly WorldShapeMesh.CornerSample[] SharpCorners = BuildCorners(0);
	/// <summary>
	/// One outline sample: the unit arc offset (CosX, SinY) plus the quadrant signs that choose
	/// which inner corner it hangs from.
	/// </summary>
	private readonly struct CornerSample
	{
		public readonly float CosX;
		public readonly float SinY;
		public readonly float SignX;
		public readonly float SignY;
		public CornerSample(float cosX, float sinY, float signX, float signY)
		{
			this.CosX = cosX;
			this.SinY = sinY;
			this.SignX = signX;
			this.SignY = signY;
		}
	}
}
/// <summary>
/// Metrics for one character: its UV box in the font texture, its pixel box relative to pen and
/// baseline, its horizontal advance, and the pixel size these were measured at.
/// </summary>
internal readonly struct FontGlyph
{
	public readonly float U0;
	public readonly float V0;
	public readonly float U1;
	public readonly float V1;
	public readonly float Left;
	public readonly float Top;
	public readonly float Right;
	public readonly float Bottom;
	public readonly float Advance;
	public readonly float Size;
	public FontGlyph(float u0, float v0, float u1, float v1, float left, float top, float right, float bottom, float advance, float size)
	{
		this.U0 = u0;
		this.V0 = v0;
		this.U1 = u1;
		this.V1 = v1;
		this.Left = left;
		this.Top = top;
		this.Right = right;
		this.Bottom = bottom;
		this.Advance = advance;
		this.Size = size;
	}
}
/// <summary>
/// Turns a string into textured quads, one per drawn glyph, centred horizontally on an origin. Each
/// Build replaces the previous contents, so one instance holds one label at a time.
/// </summary>
internal sealed class WorldTextMesh
{
	private const float BaselineFactor = 0.375f;
	public int VertexCount;
	public int IndexCount;
	/// <summary>
	/// Sums the Advance of the first text.Length entries and scales the total by size over
	/// glyphs[0].Size. The i-th entry is paired with the i-th character, so the list must follow
	/// the text character by character and be at least as long. Example: advances 20, 30 and 25 at
	/// Size 64 with size 32 give 75 × 0.5 = 37.5.
	/// </summary>
	public static float MeasureWidth(string text, IReadOnlyList<FontGlyph> glyphs, float size)
	{
		if (string.IsNullOrEmpty(text) || glyphs == null || size <= 0f)
		{
			return 0f;
		}
		if (glyphs.Count < text.Length)
		{
			return 0f;
		}
		// Max keeps a zero Size from dividing by zero.
		float scale = size / System.MathF.Max(glyphs[0].Size, 0.0001f);
		float width = 0f;
		for (int i = 0; i < text.Length; i++)
		{
			width += glyphs[i].Advance;
		}
		return width * scale;
	}
	/// <summary>
	/// Lays the text out in the plane spanned by right and up around origin. The counts are reset
	/// first, so the early exits leave an empty mesh rather than the previous label.
	/// </summary>
	public void Build(string text, IReadOnlyList<FontGlyph> glyphs, Vector3 origin, Vector3 right, Vector3 up, float size, uint color)
	{
		VertexCount = 0;
		IndexCount = 0;
		if (string.IsNullOrEmpty(text) || glyphs == null || size <= 0f)
		{
			return;
		}
		if (glyphs.Count < text.Length)
		{
			return;
		}
		float scale = size / System.MathF.Max(glyphs[0].Size, 0.0001f);
		// The pen starts at minus half the measured width, so the line is centred on origin.
		float penX = -MeasureWidth(text, glyphs, size) * 0.5f;
		// The baseline sits 0.375 × size below origin. Example: size 32 gives baseline -12, and a
		// glyph with Top -40 and Bottom 4 at scale 0.5 spans from y = -12 + 20 = 8 down to y = -12
		// - 2 = -14.
		float baseline = (0f - size) * BaselineFactor;
		for (int i = 0; i < text.Length; i++)
		{
			FontGlyph glyph = glyphs[i];
			// A glyph with an empty pixel or texture box draws no quad but still moves the pen
			// below.
			if (glyph.Right > glyph.Left && glyph.Bottom > glyph.Top && glyph.U1 > glyph.U0 && glyph.V1 > glyph.V0)
			{
				float left = penX + glyph.Left * scale;
				float rightX = penX + glyph.Right * scale;
				float bottom = baseline - glyph.Bottom * scale;
				float top = baseline - glyph.Top * scale;
				AddQuad(origin, right, up, left, bottom, rightX, top, in glyph, color);
			}
			penX += glyph.Advance * scale;
		}
	}
	/// <summary>
	/// Writes one glyph quad with corners top-left, top-right, bottom-right and bottom-left, and
	/// UVs (U0,V0), (U1,V0), (U1,V1), (U0,V1), so V0 lies on the glyph's top edge. The in parameter
	/// passes the ten-float struct by read-only reference instead of copying it.
	/// </summary>
	private void AddQuad(Vector3 origin, Vector3 right, Vector3 up, float left, float bottom, float rightX, float top, in FontGlyph glyph, uint color)
	{
		EnsureCapacity(4, 6);
		int first = VertexCount;
		Vertices[first] = new WorldDrawTexturedVertex(Point(origin, right, up, left, top), color, new Vector2(glyph.U0, glyph.V0));
		Vertices[first + 1] = new WorldDrawTexturedVertex(Point(origin, right, up, rightX, top), color, new Vector2(glyph.U1, glyph.V0));
		Vertices[first + 2] = new WorldDrawTexturedVertex(Point(origin, right, up, rightX, bottom), color, new Vector2(glyph.U1, glyph.V1));
		Vertices[first + 3] = new WorldDrawTexturedVertex(Point(origin, right, up, left, bottom), color, new Vector2(glyph.U0, glyph.V1));
		VertexCount += 4;
		Indices[IndexCount++] = first;
		Indices[IndexCount++] = first + 1;
		Indices[IndexCount++] = first + 2;
		Indices[IndexCount++] = first;
		Indices[IndexCount++] = first + 2;
		Indices[IndexCount++] = first + 3;
	}
	/// <summary>
	/// Maps a 2D layout position to world space. right and up fix both the direction and the unit
	/// length of the text plane.
	/// </summary>
	private static Vector3 Point(Vector3 origin, Vector3 right, Vector3 up, float x, float y)
	{
		return origin + right * x + up * y;
	}
	/// <summary>
	/// Same growth rule as WorldShapeMesh: at least the needed size, otherwise double the current
	/// length.
	/// </summary>
	private void EnsureCapacity(int vertices, int indices)
	{
		if (VertexCount + vertices > Vertices.Length)
		{
			System.Array.Resize(ref Vertices, System.Math.Max(VertexCount + vertices, Vertices.Length * 2));
		}
		if (IndexCount + indices > Indices.Length)
		{
			System.Array.Resize(ref Indices, System.Math.Max(IndexCount + indices, Indices.Length * 2));
		}
	}
	/// <summary>
	/// As in WorldShapeMesh, only the counted prefix is valid; the starting sizes hold 64 glyph
	/// quads before growing.
	/// </summary>
	public WorldDrawTexturedVertex[] Vertices = new WorldDrawTexturedVertex[256];
	public int[] Indices = new int[384];
}
/// <summary>
/// Immutable pinhole camera. The constructor fixes basis, aspect and field of view, and TryProject
/// can then be called for any number of points.
/// </summary>
internal readonly struct CameraProjection
{
	public const bool IsZUp = true;
	private readonly Vector3 eye;
	private readonly Vector3 forward;
	private readonly Vector3 right;
	private readonly Vector3 up;
	private readonly float tanHalfFov;
	private readonly float aspect;
	private readonly float width;
	private readonly float height;
	private readonly float targetDistance;
	public float TargetDistance
	{
		get
		{
			return targetDistance;
		}
	}
	public Vector3 Eye
	{
		get
		{
			return eye;
		}
	}
	public Vector3 Forward
	{
		get
		{
			return forward;
		}
	}
	/// <summary>
	/// Forward comes from yaw about Z and pitch above the XY plane. Yaw 0 and pitch 0 give forward
	/// (1,0,0), right = forward × Z = (0,-1,0) and up = right × forward = (0,0,1). Forward is unit
	/// length by construction and right is normalised, so up is unit length as well.
	/// </summary>
	public CameraProjection(in CameraView cam, float width, float height)
	{
		eye = cam.Eye;
		float yaw = cam.YawDegrees * ((float)System.Math.PI / 180f);
		float cosYaw = System.MathF.Cos(yaw);
		float sinYaw = System.MathF.Sin(yaw);
		float pitch = cam.PitchDegrees * ((float)System.Math.PI / 180f);
		float cosPitch = System.MathF.Cos(pitch);
		forward = new Vector3(cosPitch * cosYaw, cosPitch * sinYaw, System.MathF.Sin(pitch));
		Vector3 worldUp = new Vector3(0f, 0f, 1f);
		right = Vector3.Normalize(Vector3.Cross(forward, worldUp));
		up = Vector3.Cross(right, forward);
		this.width = width;
		this.height = height;
		// A non-positive height falls back to aspect 1.6, so projection never divides by zero.
		aspect = ((height > 0f) ? (width / height) : 1.6f);
		float fov = cam.FovDegrees * ((float)System.Math.PI / 180f);
		tanHalfFov = System.MathF.Tan(fov * 0.5f);
		// This is the target's distance along the view direction, not the straight-line distance.
		// It is negative when the target is behind the eye.
		targetDistance = Vector3.Dot(cam.Target - eye, forward);
	}
	/// <summary>
	/// Returns false for points at depth 0.05 or less along forward, which covers points behind the
	/// eye and avoids dividing by a near-zero depth. Accepted points are not clipped to the
	/// viewport, so screen may fall outside 0..width or 0..height.
	/// </summary>
	public Vector2 GetViewportSize() => new Vector2(width, height);
	public bool TryProject(Vector3 world, out Vector2 screen, out float depth)
	{
		Vector3 offset = world - eye;
		depth = Vector3.Dot(offset, forward);
		screen = default(Vector2);
		if (depth <= 0.05f)
		{
			return false;
		}
		float viewX = Vector3.Dot(offset, right);
		float viewY = Vector3.Dot(offset, up);
		// Example: width 1600, height 900, fov 90 degrees (tanHalfFov 1), depth 10, viewX 0 and
		// viewY 5 give ndcY 0.5 and screen (800, 225). Y is flipped so that world up moves toward
		// the screen's top edge, where y is 0.
		float ndcX = viewX / depth / (tanHalfFov * aspect);
		float ndcY = viewY / depth / tanHalfFov;
		screen = new Vector2((0.5f + 0.5f * ndcX) * width, (0.5f - 0.5f * ndcY) * height);
		return true;
	}
}
/// <summary>
/// Every member has an explicit number, so reordering members keeps stored values unchanged.
/// </summary>
internal enum EntityKind
{
	AdventureArea = 0,
	Airship = 1,
	Arrow = 2,
	Auction = 3,
	Banker = 4,
	[Layer(-1)]
	Breakable = 5,
	Broken = 6,
	Chest = 7,
	Collected = 8,
	Collectible = 9,
	ControlPanel = 10,
	[Layer(2)]
	Crest = 11,
	DangerZone = 12,
	DimDoor = 13,
	Door = 14,
	Dungeon = 15,
	Explorer = 16,
	GeneralVendor = 17,
	Hireling = 18,
	Journal = 19,
	Key = 20,
	Lever = 21,
	Lifestone = 22,
	LostSoul = 23,
	Mailbox = 24,
	[Layer(2)]
	Monster = 25,
	[Layer(4)]
	MonsterChampion = 26,
	[Layer(4)]
	MonsterOrange = 27,
	[Layer(4)]
	MonsterPurple = 28,
	[Layer(5)]
	MonsterReaper = 29,
	[Layer(3)]
	MonsterRed = 30,
	NPC = 31,
	PartyMember = 32,
	PartyArrow = 33,
	Patron = 34,
	Pet = 35,
	[Layer(6)]
	Player = 36,
	PointOfInterest = 37,
	PurpleCrystal = 38,
	Quest = 39,
	Raid = 40,
	Remnants = 41,
	ResShrine = 42,
	RestShrine = 43,
	SecretDoor = 44,
	Shrine = 45,
	Soulstone = 46,
	[Layer(1)]
	Nebula = 47,
	TargetArrow = 48,
	Tavern = 49,
	Trainer = 50,
	Trap = 51,
	TreasureBag = 52,
	Unknown = 53,
	Waypoint = 54
}
internal enum DisplayMode
{
	Mode0 = 0,
	Mode1 = 1,
	Mode2 = 2,
	Mode3 = 3
}
internal enum FilterMode
{
	Mode0 = 0,
	Mode1 = 1,
	Mode2 = 2
}
internal enum SortMode
{
	Mode0 = 0,
	Mode1 = 1,
	Mode2 = 2,
	Mode3 = 3,
	Mode4 = 4,
	Mode5 = 5
}
/// <summary>
/// Mutable struct: assigning or passing it copies the fields, but Data, PrimaryPoints and
/// SecondaryPoints are arrays, so all copies share the same array objects. Level and Subtype are
/// bytes, limited to 0 to 255.
/// </summary>
internal struct MapEntity
{
	public EntityKind Kind;
	public ulong Id;
	public string Name;
	public byte Level;
	public byte Subtype;
	public Vector3 Position;
	public bool IsActive;
	public bool IsHidden;
	public bool IsTracked;
	public ulong OwnerId;
	public byte[] Data;
	public MapPoint[] PrimaryPoints;
	public MapPoint[] SecondaryPoints;
}
/// <summary>
/// Byte-backed, so each value takes one byte and converts to and from byte directly.
/// </summary>
internal enum Disposition : byte
{
	Value0 = 0,
	Value1 = 1,
	Value2 = 2
}
internal enum TrackState
{
	State0 = 0,
	State1 = 1,
	State2 = 2,
	State3 = 3
}
/// <summary>
/// Kind and Flags are raw bytes rather than enums, so any value from 0 to 255 can appear. Copying a
/// point copies its Position by value.
/// </summary>
internal struct MapPoint
{
	public byte Kind;
	public byte Flags;
	public Vector3 Position;
}
