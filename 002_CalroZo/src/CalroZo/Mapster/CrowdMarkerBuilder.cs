/*
 * Builds two marker meshes once per instance, as lists of planar polygons in local space. On each
 * call it poses one of them above an anchor and appends it to shared buffers that grow as needed,
 * as vertices plus fan-triangle indices. A mesh is skipped whole when the anchor is beyond 120
 * units, when its distance fade is nearly zero, or when its full vertex count would push VertexCount past
 * MaxVertices. Each pose adds a hover height with a sine bob and a spin about Z, both driven by
 * Time. Faces turned away from the viewer are culled, and each vertex is shaded with a light that
 * follows the viewer. The reset method must run before each new batch, because appending only
 * advances VertexCount and IndexCount.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Sdk;

namespace 챑
{
    /// <summary>
    /// Процедурные меши маркеров: пятиконечная звезда и наклонённый спиральный значок.
    /// Анимация: покачивание по высоте и вращение вокруг вертикальной оси.
    /// </summary>
    internal sealed class CrowdMarkerBuilder
    {
        /// <summary>
        /// Output vertex buffer in which only the first VertexCount entries are valid. EnsureVertexCapacity
        /// may replace it with a larger array via Array.Resize, so a reference taken before
        /// appending can go stale.
        /// </summary>
        public WorldDrawVertex[] Vertices = new WorldDrawVertex[8192];
        /// <summary>
        /// Triangle index buffer into Vertices, three entries per triangle; only the first IndexCount entries are
        /// valid, and it grows the same way.
        /// </summary>
        public int[] Indices = new int[16384];
        /// <summary>
        /// Number of vertices written to Vertices, which is also the base index of the next polygon.
        /// </summary>
        public int VertexCount;
        /// <summary>
        /// Number of indices written to Indices, always a multiple of three.
        /// </summary>
        public int IndexCount;
        /// <summary>
        /// Animation clock: times BobFrequency for the bob phase and times SpinSpeed for the spin
        /// angle. No method of this class changes it.
        /// </summary>
        public float Time;

        /// <summary>
        /// Checked before a mesh is posed; a mesh that would not fit is dropped whole rather than
        /// cut short.
        /// </summary>
        private const int MaxVertices = 200000;
        /// <summary>
        /// Far end of DistanceFade as well; past it nothing is appended.
        /// </summary>
        private const float MaxDistance = 120f;

        // Анимация
        private const float HoverHeight = 1.6f;             // высота над точкой привязки
        private const float SpinSpeed = 0.8f;               // скорость вращения (рад/с)
        private const float BobAmplitude = 0.08f;           // амплитуда покачивания
        private const float BobFrequency = 1.9f;            // частота покачивания
        /// <summary>
        /// AmbientLight plus DiffuseLight is 1, so the shade factor runs from 0.35, for a normal at
        /// 90 degrees or more from the light, up to 1 for one facing it.
        /// </summary>
        private const float AmbientLight = 0.35f;
        private const float DiffuseLight = 0.65f;
        /// <summary>
        /// A face is culled only when the cosine between its normal and the eye direction is at or
        /// below this small negative value, so faces seen almost edge-on are kept.
        /// </summary>
        private const float BackfaceThreshold = -0.03f;
        private const float StarOuterRadius = 0.45f;        // внешний радиус звезды
        private const float StarInnerRadius = 0.19f;        // внутренний радиус звезды
        private const float StarFoldDepth = 0.14f;
        private const float ProfileExtent = 0.37f;
        private const float GrooveStrength = 35f;
        private const float SpiralBaseRadius = 0.035f;
        private const float StemCurl = 0.11f;
        private const float SpiralTurns = 3.5f;
        private const float Thickness = 0.007f;
        private const float RingInset = 0.03f;
        private const float SpiralTailLength = 0.04f;
        private const int WingSegments = 24;
        private const float RingTubeRadius = 0.011f;
        private const float ProfileBack = -0.035f;
        private const float ProfileFront = 0.03f;
        private const float RingWave = 0.016f;
        private const float ProfileDip = 0.16f;
        private const int StarPoints = 5;
        private const float WingAngle = 4.712389f;          // 3π/2
        /// <summary>
        /// Midpoint of the two ring heights at WingAngle, where the sine is -1: the back ring sits
        /// at -0.035 + 0.016 = -0.019 and the front ring at 0.03 - 0.016 = 0.014.
        /// </summary>
        private const float WingHeight = -0.0025000004f;
        private const float WingTubeRadius = 0.009f;
        private const float WingBulbRadius = 0.02f;
        private const float WingLength = 0.085f;
        private const float WingWidth = 0.045f;
        private const float StemLength = 0.075f;

        /// <summary>
        /// Both meshes are built once in local space with Z as the spin axis; AppendMesh only
        /// rotates and offsets them.
        /// </summary>
        private readonly Face[] starFaces = BuildStar();
        private readonly Face[] compassFaces = BuildCompass();

        private static readonly Vector3 StarColor = new(0.2f, 0.5f, 1f);  // голубой
        private static readonly Vector3 SpiralColor = new(0.88f, 0.66f, 0.32f);
        private static readonly Vector3 SpiralEdgeColor = new(0.95f, 0.76f, 0.42f);
        private static readonly Vector3 RingColor = new(0.32f, 0.17f, 0.08f);

        /// <summary>
        /// One cross-section station of the spiral ribbon. Position and Outward apply in the middle
        /// of the Z profile, and ProfileBlend moves toward EndPosition and EndOutward near its
        /// ends; the two pairs differ only at tail stations.
        /// </summary>
        private readonly struct SpiralSample
        {
            public readonly Vector3 Position;
            public readonly Vector3 Outward;
            public readonly Vector3 EndPosition;
            public readonly Vector3 EndOutward;
            public readonly float Shift;
            public readonly float Shade;
            public SpiralSample(Vector3 position, Vector3 outward, Vector3 endPosition, Vector3 endOutward, float shift, float shade) { Position = position; Outward = outward; EndPosition = endPosition; EndOutward = endOutward; Shift = shift; Shade = shade; }
        }

        /// <summary>
        /// A planar polygon with a face normal used for culling and, when VertexNormals is set, one
        /// normal per vertex for smooth shading. Center is the vertex average and is recomputed by
        /// every construction, including in TransformFace.
        /// </summary>
        private readonly struct Face
        {
            public readonly Vector3[] Vertices;
            public readonly Vector3 Normal;
            public readonly Vector3 Color;
            public readonly Vector3[]? VertexNormals;
            public readonly Vector3 Center;
            public Face(Vector3[] vertices, Vector3 normal, Vector3 color, Vector3[]? vertexNormals) { Vertices = vertices; Normal = normal; Color = color; VertexNormals = vertexNormals; Vector3 sum = Vector3.Zero; foreach (Vector3 p in vertices) sum += p; Center = sum / vertices.Length; }
        }

        /// <summary>
        /// Rewinds both counters so later appends overwrite the arrays from index zero. Without
        /// this call the counters keep growing until the MaxVertices check drops every mesh.
        /// </summary>
        public void Reset()
        {
            VertexCount = 0;
            IndexCount = 0;
        }
        public void AddExplorer(Vector3 anchor, Vector3 viewer)
        {
            // Star: posed above anchor and shaded toward viewer.
            AppendMesh(starFaces, anchor, viewer);
        }
        public void AddJournal(Vector3 anchor, Vector3 viewer)
        {
            // Tilted spiral emblem, through the same path as the star.
            AppendMesh(compassFaces, anchor, viewer);
        }

        private void AppendMesh(Face[] faces, Vector3 anchor, Vector3 viewer)
        {
            float distance = Vector3.Distance(anchor, viewer);
            if (distance > MaxDistance) return;
            // Example: at distance 96 the fade is 1 - 24/48 = 0.5. The 0.004 cutoff only rejects
            // distances from about 119.8 up to 120.
            float fade = DistanceFade(distance);
            if (fade <= 0.004f) return;

            // Считаем фактическое число вершин
            int vertexCount = 0;
            // Counts every face before culling, so the check is conservative: a mesh may be
            // dropped even when its visible faces alone would fit.
            foreach (Face f in faces)
                vertexCount += f.Vertices.Length;

            if (VertexCount + vertexCount > MaxVertices)
                return;

            // With Time = 0 the bob is 0 and the center sits 1.6 above anchor; at the bob's peak the
            // center reaches 1.68.
            float bob = MathF.Sin(Time * BobFrequency) * BobAmplitude;
            Vector3 center = anchor + new Vector3(0f, 0f, HoverHeight + bob);
            Quaternion rotation = Quaternion.CreateFromAxisAngle(Vector3.UnitZ, Time * SpinSpeed);

            Vector3 toViewer = viewer - center;
            // The light is the direction to the viewer tilted upward and renormalized. If the
            // viewer is on the center, UnitZ stands in and the light points straight up.
            Vector3 light = Vector3.Normalize(
                (toViewer.LengthSquared() > 1e-8f ? Vector3.Normalize(toViewer) : Vector3.UnitZ)
                + new Vector3(0f, 0f, 0.8f));
            foreach (Face f in faces)
            {
                // The rotated face normal is tested against the ray from the rotated face center
                // to the viewer; a zero-length ray keeps the face.
                Vector3 normal = Vector3.Transform(f.Normal, rotation);
                Vector3 toEye = viewer - (Vector3.Transform(f.Center, rotation) + center);
                if (toEye.LengthSquared() > 1e-8f
                    && Vector3.Dot(normal, Vector3.Normalize(toEye)) <= BackfaceThreshold)
                    continue;

                AppendFace(in f, center, rotation, light, fade);
            }
        }

        /// <summary>
        /// Writes one polygon as a triangle fan around its first vertex. The fan only covers
        /// polygons that are convex or star-shaped around that vertex, which the star caps satisfy
        /// by putting their center first.
        /// </summary>
        private void AppendFace(in Face face, Vector3 origin, Quaternion rotation, Vector3 light, float alpha)
        {
            int count = face.Vertices.Length;
            if (count < 3) return;

            // A polygon of n vertices needs n vertices and (n - 2) * 3 indices: 4 and 6 for a
            // quad, 12 and 30 for a star cap.
            EnsureVertexCapacity(VertexCount + count);
            EnsureIndexCapacity(IndexCount + (count - 2) * 3);

            int first = VertexCount;

            for (int k = 0; k < count; k++)
            {
                // A per-vertex normal takes precedence over the face normal, and it is rotated
                // like the position. Example: a normal 60 degrees from the light gives a shade of
                // 0.35 + 0.65 * 0.5 = 0.675.
                Vector3 normal = Vector3.Transform(face.VertexNormals?[k] ?? face.Normal, rotation);
                float shade = AmbientLight + DiffuseLight * MathF.Max(0f, Vector3.Dot(normal, light));
                // Rotates the position about the mesh origin, then moves it to the posed center;
                // the shaded color and the fade are handed to VertexColor.Pack.
                Vertices[VertexCount++] = new WorldDrawVertex(
                    Vector3.Transform(face.Vertices[k], rotation) + origin,
                    VertexColor.Pack(face.Color * shade, alpha));
            }

            // For a quad at first = 100 this emits 100,101,102 and 100,102,103.
            for (int k = 1; k + 1 < count; k++)
            {
                Indices[IndexCount++] = first;
                Indices[IndexCount++] = first + k;
                Indices[IndexCount++] = first + k + 1;
            }
        }

        /// <summary>
        /// Builds a star prism lying in the XZ plane and extruded 0.07 to each side along Y: two
        /// fan caps plus one flat rectangle per outline edge.
        /// </summary>
        private static Face[] BuildStar()
        {
            // 10 вершин 5-конечной звезды (внешние и внутренние)
            Vector3[] outline = new Vector3[10];
            for (int k = 0; k < 10; k++)
            {
                // Even k are tips and odd k are notches, 36 degrees apart starting straight up; k
                // = 0 gives (0, 0, 0.45), the top tip.
                float angle = MathF.PI / 2 + k * MathF.PI / StarPoints;
                float radius = k % 2 == 0 ? StarOuterRadius : StarInnerRadius;
                outline[k] = new Vector3(radius * MathF.Cos(angle), 0, radius * MathF.Sin(angle));
            }

            Vector3 up = new(0, 0.07f, 0);
            Vector3 down = -up;

            List<Face> faces = new()
            {
                BuildCap(outline, up, Vector3.UnitY),
                BuildCap(outline, down, -Vector3.UnitY),
            };

            for (int k = 0; k < outline.Length; k++)
            {
                Vector3 a = outline[k];
                Vector3 b = outline[(k + 1) % outline.Length];
                // The edge normal is perpendicular to both the edge and Y. It is flipped when it
                // points toward the origin side of the edge midpoint.
                Vector3 normal = Vector3.Normalize(Vector3.Cross(b - a, Vector3.UnitY));
                if (Vector3.Dot(normal, (a + b) * 0.5f) < 0) normal = -normal;
                faces.Add(new Face(new[] { a + up, b + up, b + down, a + down }, normal, StarColor, null));
            }
            return faces.ToArray();
        }

        private static Face BuildCap(Vector3[] outline, Vector3 offset, Vector3 normal)
        {
            // Center first, then the ten outline points, then the first point again, so the fan
            // closes the loop with ten triangles.
            Vector3[] vertices = new Vector3[outline.Length + 2];
            vertices[0] = offset;
            for (int k = 0; k < outline.Length; k++)
                vertices[k + 1] = outline[k] + offset;
            vertices[vertices.Length - 1] = outline[0] + offset;
            return new Face(vertices, normal, StarColor, null);
        }

        /// <summary>
        /// Assembles the emblem about a vertical axis. It then tilts every face once about Y by a
        /// fixed angle, so the spin in AppendMesh turns the tilted shape.
        /// </summary>
        private static Face[] BuildCompass()
        {
            List<Face> faces = new();
            AddSpiral(faces);
            AddRing(faces, ProfileBack, -RingWave);
            AddRing(faces, ProfileFront, RingWave);
            AddWing(faces);

            Quaternion tilt = Quaternion.CreateFromAxisAngle(Vector3.UnitY, 0.9599311f);
            for (int k = 0; k < faces.Count; k++)
                faces[k] = TransformFace(faces[k], tilt, Vector3.Zero);
            return faces.ToArray();
        }

        /// <summary>
        /// Sweeps a thin ribbon along an Archimedean spiral in the XY plane. The ribbon's width
        /// runs along Z over the profile stops, it is pinched toward the middle by ProfileScale,
        /// and it is Thickness thick along Outward.
        /// </summary>
        private static void AddSpiral(List<Face> faces)
        {
            float sweep = 21.99115f;
            float tailSweep = 0.36363634f;
            const int steps = 84;

            // Holds 84 spiral stations plus 3 tail stations; each consecutive pair forms one band
            // of faces.
            SpiralSample[] samples = new SpiralSample[steps + 1 + 3];
            for (int k = 0; k <= steps; k++)
            {
                float angle = sweep * k / steps;
                Vector3 position = SpiralPosition(angle);
                Vector3 outward = SpiralOutward(angle);
                // Shift goes linearly from -0.015 at the first station to +0.015 at the last.
                // Shade starts at 0.55, reaches 1 at angle sweep - 2π (one full turn before the
                // end) and is clamped there.
                samples[k] = new SpiralSample(position, outward, position, outward, 0.03f *
                    ((float)k / steps - 0.5f),
                    Math.Clamp(0.55f + StarOuterRadius * angle / (sweep - MathF.PI * 2f), 0.55f, 1f));
            }

            SpiralSample last = samples[steps];
            // side is Outward turned a quarter turn in the plane, so it points in the direction of
            // travel along the spiral.
            Vector3 side = Vector3.Normalize(new Vector3(-last.Outward.Y, last.Outward.X, 0f));
            for (int k = 1; k <= 3; k++)
            {
                float angle = sweep + tailSweep * k / 3f;
                float along = SpiralTailLength * k / 3f;
                // Tail stations keep the spiral's continuation as Position and use a nearly
                // straight path as EndPosition, bent outward by 0.3 * along² / 0.04. At the third
                // station along is 0.04 and the bend is 0.012.
                Vector3 position = last.Position + side * along + last.Outward * (0.3f * along * along / SpiralTailLength);
                samples[steps + k] = new SpiralSample(SpiralPosition(angle), SpiralOutward(angle), position, last.Outward, last.Shift, 1f);
            }

            float halfThickness = Thickness * 0.5f;
            for (int k = 0; k + 1 < samples.Length; k++)
            {
                SpiralSample a = samples[k];
                SpiralSample b = samples[k + 1];
                float shade = (a.Shade + b.Shade) * 0.5f;
                // Hash lies in [0, 1), so each band's color is its shade times a fixed factor
                // between 0.95 and 1.05.
                Vector3 color = SpiralColor * (shade * (1f + (Hash(29, k) - 0.5f) * 0.1f));
                Vector3 edgeColor = SpiralEdgeColor * (0.7f + 0.3f * shade);
                // Stops of the two stations are paired by index; 12 stops give 11 strips per band.
                float[] stopsA = ProfileStops(a.Shift);
                float[] stopsB = ProfileStops(b.Shift);
                for (int s = 0; s + 1 < stopsA.Length; s++)
                {
                    Vector3 n0 = SpiralNormal(in a, stopsA[s]);
                    Vector3 n1 = SpiralNormal(in b, stopsB[s]);
                    Vector3 n2 = SpiralNormal(in b, stopsB[s + 1]);
                    Vector3 n3 = SpiralNormal(in a, stopsA[s + 1]);
                    // Each corner takes its surface normal at its own stop, and the face normal is
                    // their normalized sum.
                    Vector3 normal = Vector3.Normalize(n0 + n1 + n2 + n3);

                    faces.Add(new Face(new[]
                    {
                        SpiralPoint(in a, halfThickness, stopsA[s]), SpiralPoint(in b, halfThickness, stopsB[s]), SpiralPoint(in b, halfThickness, stopsB[s + 1]), SpiralPoint(in a, halfThickness, stopsA[s + 1])
                    }, normal, color, new[] { n0, n1, n2, n3 }));
                    // Back sheet: offset by -halfThickness, with reversed vertex order, negated
                    // normals and 82 percent brightness.
                    faces.Add(new Face(new[]
                    {
                        SpiralPoint(in a, -halfThickness, stopsA[s]), SpiralPoint(in a, -halfThickness, stopsA[s + 1]), SpiralPoint(in b, -halfThickness, stopsB[s + 1]), SpiralPoint(in b, -halfThickness, stopsB[s])
                    }, -normal, color * 0.82f, new[] { -n0, -n3, -n2, -n1 }));
                }
                // Two thin strips close the ribbon at its highest-Z and lowest-Z stops, with flat
                // ±Z normals. Per band this makes 2 * 11 + 2 = 24 faces, 2088 over the 87 bands.
                faces.Add(new Face(new[]
                {
                    SpiralPoint(in a, halfThickness, stopsA[stopsA.Length - 1]),
                    SpiralPoint(in b, halfThickness, stopsB[stopsB.Length - 1]),
                    SpiralPoint(in b, -halfThickness, stopsB[stopsB.Length - 1]),
                    SpiralPoint(in a, -halfThickness, stopsA[stopsA.Length - 1])
                }, Vector3.UnitZ, edgeColor, null));
                faces.Add(new Face(new[]
                {
                    SpiralPoint(in a, halfThickness, stopsA[0]), SpiralPoint(in a, -halfThickness, stopsA[0]), SpiralPoint(in b, -halfThickness, stopsB[0]), SpiralPoint(in b, halfThickness, stopsB[0])
                }, -Vector3.UnitZ, edgeColor, null));
            }

            // The first station's cap faces backward along the spiral, and the last tail station's
            // cap faces forward.
            AddSpiralEnd(faces, in samples[0], halfThickness, -1f);
            AddSpiralEnd(faces, in samples[samples.Length - 1], halfThickness, 1f);
        }

        private static void AddSpiralEnd(List<Face> faces, in SpiralSample sample, float halfThickness, float sign)
        {
            // One flat quad per stop interval spans the thickness; the normal is the in-plane
            // direction of travel times sign.
            Vector3 normal = Vector3.Normalize(new Vector3(-sample.Outward.Y, sample.Outward.X, 0f)) * sign;
            float[] stops = ProfileStops(sample.Shift);
            for (int k = 0; k + 1 < stops.Length; k++)
            {
                faces.Add(new Face(new[]
                {
                    SpiralPoint(in sample, -halfThickness, stops[k]), SpiralPoint(in sample, halfThickness, stops[k]), SpiralPoint(in sample, halfThickness, stops[k + 1]), SpiralPoint(in sample, -halfThickness, stops[k + 1])
                }, normal, SpiralEdgeColor, null));
            }
        }

        /// <summary>
        /// Builds a closed six-sided tube of radius 0.011 around the outer coil, at height z =
        /// height + wave * sin(angle). With the two calls the rings are at -0.051 and 0.046 at
        /// angle π/2, but at -0.019 and 0.014 at 3π/2.
        /// </summary>
        private static void AddRing(List<Face> faces, float height, float wave)
        {
            const int segments = 40;
            const int sides = 6;
            Vector3[] ring = new Vector3[segments];
            Vector3[] directions = new Vector3[segments];
            for (int k = 0; k < segments; k++)
            {
                float angle = 2f * MathF.PI * k / segments;
                directions[k] = new Vector3(MathF.Cos(angle), MathF.Sin(angle), 0f);
                float z = height + wave * MathF.Sin(angle);
                // The centerline lies 0.0066 beyond SurfaceRadius at that angle and height.
                ring[k] = directions[k] * (SurfaceRadius(angle, z) + 0.0066000004f) + new Vector3(0f, 0f, z);
            }
            for (int k = 0; k < segments; k++)
            {
                int next = (k + 1) % segments;
                for (int s = 0; s < sides; s++)
                {
                    float a0 = 2f * MathF.PI * s / sides;
                    float a1 = 2f * MathF.PI * (s + 1) / sides;
                    // The cross-section lies in the plane of the radial direction and Z, so no
                    // frame needs to be carried along the ring.
                    Vector3 n0 = directions[k] * MathF.Cos(a0) + Vector3.UnitZ * MathF.Sin(a0);
                    Vector3 n1 = directions[k] * MathF.Cos(a1) + Vector3.UnitZ * MathF.Sin(a1);
                    Vector3 n2 = directions[next] * MathF.Cos(a1) + Vector3.UnitZ * MathF.Sin(a1);
                    Vector3 n3 = directions[next] * MathF.Cos(a0) + Vector3.UnitZ * MathF.Sin(a0);
                    Vector3[] quad = new[] { ring[k] + n0 * RingTubeRadius, ring[k] + n1 * RingTubeRadius, ring[next] + n2 * RingTubeRadius, ring[next] + n3 * RingTubeRadius };
                    faces.Add(new Face(quad,
                        Vector3.Normalize(n0 + n1 + n2 + n3), RingColor, new[] { n0, n1, n2, n3 }));
                }
            }
        }

        private static void AddWing(List<Face> faces)
        {
            // Places the bulb at WingAngle, where the rings are closest. It then adds a closed
            // loop and an open stem on each side.
            Vector3 radial = new(MathF.Cos(WingAngle), MathF.Sin(WingAngle), 0f);
            Vector3 tangent = new(-MathF.Sin(WingAngle), MathF.Cos(WingAngle), 0f);
            float radius = SurfaceRadius(WingAngle, WingHeight) + 0.0242f;
            Vector3 root = radial * radius + Vector3.UnitZ * WingHeight;

            AddEllipsoid(faces, root, WingBulbRadius, 1.25f, 6, 10, RingColor);
            foreach (float side in new[] { -1f, 1f })
            {
                AddTube(faces, WingLoop(root, radial, tangent, side), true, WingTubeRadius, 6, RingColor, radial);
                AddTube(faces, BuildStem(side, radius), false, WingTubeRadius, 6, RingColor, radial);
            }
        }

        /// <summary>
        /// Traces a closed teardrop that starts and ends at origin. bulge = sin²(angle/2) goes 0,
        /// 1, 0, pushing points forward by up to WingLength and along axis by up to 0.012, while
        /// spread swings them sideways. Example: k = 6 gives bulge 0.5, reach 0.0425 and spread
        /// 0.0225 * 0.675 ≈ 0.0152; k = 12 is the tip, at reach 0.085 with no spread.
        /// </summary>
        private static Vector3[] WingLoop(Vector3 origin, Vector3 axis, Vector3 tangent, float side)
        {
            Vector3 forward = Vector3.Normalize(tangent * side + Vector3.UnitZ * 0.25f);
            Vector3 across = Vector3.Normalize(Vector3.Cross(axis, forward));
            Vector3[] loop = new Vector3[WingSegments];
            for (int k = 0; k < WingSegments; k++)
            {
                float angle = 2f * MathF.PI * k / WingSegments;
                float bulge = MathF.Sin(angle / 2f);
                bulge *= bulge;
                float reach = WingLength * bulge;
                float spread = 0.0225f * MathF.Sin(angle) * (0.35f + 0.65f * bulge);
                loop[k] = origin + forward * reach + across * spread + axis * (0.012f * bulge);
            }
            return loop;
        }

        /// <summary>
        /// Traces ten points that drop from the wing root and curl around the surface toward side.
        /// At t = 1 the angle has moved 0.45 * 0.075 / 0.11 ≈ 0.307 rad and z is -0.0145 - 0.0675 =
        /// -0.082.
        /// </summary>
        private static Vector3[] BuildStem(float side, float startRadius)
        {
            Vector3[] path = new Vector3[10];
            for (int k = 0; k < 10; k++)
            {
                float t = k / 9f;
                float length = StemLength * t;
                float angle = WingAngle + side * StarOuterRadius * length / StemCurl;
                float z = -0.0145000005f - length * 0.9f;
                float radius = SurfaceRadius(angle, z) + 0.008099999f;
                float ringZ = ProfileBack - RingWave * MathF.Sin(angle);
                // Within 0.03 of the back ring's height the radius is raised by up to 0.0198 with
                // a smooth step. This carries the stem outward past the ring tube.
                radius += 0.0198f * SmoothStep(1f - MathF.Abs(z - ringZ) / 0.03f);
                float blend = (1f - t) * (1f - t);
                // The (1 - t)² blend pulls early points toward startRadius: at t = 0 the radius
                // equals it, and at t = 0.5 a quarter of the gap remains.
                radius += (startRadius - radius) * blend;
                path[k] = new Vector3(MathF.Cos(angle), MathF.Sin(angle), 0f) * radius + new Vector3(0f, 0f, z);
            }
            return path;
        }

        /// <summary>
        /// Gives the radius of the outermost coil in a direction, scaled by the Z profile, plus
        /// 0.0035. endAngle equals sweep plus tailSweep from AddSpiral. wrapped is in [0, 2π), so
        /// endAngle - wrapped is the last spiral angle pointing that way.
        /// </summary>
        private static float SurfaceRadius(float angle, float z)
        {
            float endAngle = 22.354786f;
            float wrapped = ((endAngle - angle) % (MathF.PI * 2f) + MathF.PI * 2f) % (MathF.PI * 2f);
            float radius = SpiralRadius(endAngle - wrapped);
            // Over the last 0.6 rad before wrapped returns to 0, the radius ramps up by one turn's
            // growth. Near 2π it approaches SpiralRadius(endAngle), the value at wrapped = 0, so
            // the radius has no jump at the seam.
            if (wrapped > 5.6831856f)
                radius += SpiralGrowth * (wrapped - 5.6831856f) / 0.6f;
            return radius * ProfileScale(z) + 0.0035f;
        }

        private static float ProfileScale(float z)
        {
            // The result is 0.84 inside the band between ProfileBack and ProfileFront and rises
            // back to 1 at z = ±0.385.
            return 1f - ProfileDip * ProfileFalloff(z);
        }

        private static float ProfileFalloff(float z)
        {
            // Returns 1 inside the band, then falls quadratically to 0 at the limit on either
            // side. Example: z = 0.2 gives t = 0.17 / 0.355 ≈ 0.479 and returns about 0.271.
            float limit = 0.385f;
            float t;
            if (z < ProfileBack)
                t = (ProfileBack - z) / (ProfileBack + limit);
            else if (z > ProfileFront)
                t = (z - ProfileFront) / (limit - ProfileFront);
            else
                return 1f;
            t = Math.Clamp(t, 0f, 1f);
            return (1f - t) * (1f - t);
        }

        private static float ProfileBlend(float z)
        {
            // Returns 0 in the band and 1 at the limit, shifting tail stations from Position
            // toward EndPosition as z leaves the band.
            return 1f - ProfileFalloff(z);
        }

        private static float[] ProfileStops(float shift)
        {
            // Produces 12 ascending stops: six from back up to ProfileBack and six from
            // ProfileFront up to front, so the band between them is one strip. The first step is
            // about 30 percent of each span and later steps are shorter. With shift at ±0.015 the
            // outer stops reach at most ±0.385, where ProfileScale returns to 1.
            float back = -ProfileExtent + shift;
            float front = ProfileExtent + shift;
            float[] stops = new float[12];
            for (int k = 0; k <= 5; k++)
            {
                float t = 1f - MathF.Pow(1f - k / 5f, 1.6f);
                stops[k] = back + (ProfileBack - back) * t;
                stops[stops.Length - 1 - k] = front + (ProfileFront - front) * t;
            }
            return stops;
        }

        private static Vector3 SpiralPoint(in SpiralSample sample, float offset, float z)
        {
            // The blended station position is scaled by ProfileScale and pushed along the blended
            // outward by offset, then given height z.
            float blend = ProfileBlend(z);
            Vector3 position = Vector3.Lerp(sample.Position, sample.EndPosition, blend);
            Vector3 outward = Vector3.Normalize(Vector3.Lerp(sample.Outward, sample.EndOutward, blend));
            return WithZ(position * ProfileScale(z) + outward * offset, z);
        }

        private static Vector3 SpiralNormal(in SpiralSample sample, float z)
        {
            float blend = ProfileBlend(z);
            Vector3 position = Vector3.Lerp(sample.Position, sample.EndPosition, blend);
            Vector3 outward = Vector3.Normalize(Vector3.Lerp(sample.Outward, sample.EndOutward, blend));
            // The surface radius is |position| * ProfileScale(z), so its normal is outward with a
            // Z part of -|position| times the slope of ProfileScale. The slope is a central
            // difference over ±0.001, and it is 0 inside the band.
            float slope = (ProfileScale(z + 0.001f) - ProfileScale(z - 0.001f)) / 0.002f;
            return Vector3.Normalize(new Vector3(outward.X, outward.Y, -position.Length() * slope));
        }

        /// <summary>
        /// Radius gained per full turn.
        /// </summary>
        private static float SpiralGrowth => 0.021428572f;

        private static float SpiralRadius(float angle)
        {
            // The radius grows linearly with angle: 0.035 at angle 0 and about 0.0564 at 2π.
            return SpiralBaseRadius + SpiralGrowth * angle / (MathF.PI * 2f);
        }

        private static Vector3 SpiralPosition(float angle)
        {
            return new Vector3(MathF.Cos(angle), MathF.Sin(angle), 0f) * SpiralRadius(angle);
        }

        private static Vector3 SpiralOutward(float angle)
        {
            Vector3 radial = new(MathF.Cos(angle), MathF.Sin(angle), 0f);
            Vector3 tangent = new(-MathF.Sin(angle), MathF.Cos(angle), 0f);
            // The derivative of SpiralPosition with respect to angle is turned a quarter turn
            // clockwise in the plane; since the derivative is mostly tangential, the result points
            // away from the center.
            Vector3 derivative = radial * (SpiralGrowth / (MathF.PI * 2f)) + tangent * SpiralRadius(angle);
            return Vector3.Normalize(new Vector3(derivative.Y, -derivative.X, 0f));
        }

        private static Vector3 WithZ(Vector3 v, float z)
        {
            return new Vector3(v.X, v.Y, z);
        }

        private static void AddTube(List<Face> faces, Vector3[] path, bool closed, float radius, int sides,
                                    Vector3 color, Vector3 up)
        {
            int count = path.Length;
            Vector3[] tangents = new Vector3[count];

            // Each tangent uses the neighbors on both sides; closed paths wrap around and open
            // paths clamp at their ends.
            for (int k = 0; k < count; k++)
            {
                Vector3 prev = closed ? path[(k - 1 + count) % count] : path[Math.Max(k - 1, 0)];
                Vector3 next = closed ? path[(k + 1) % count] : path[Math.Min(k + 1, count - 1)];
                tangents[k] = Vector3.Normalize(next - prev);
            }

            Vector3[] normals = new Vector3[count];
            Vector3[] binormals = new Vector3[count];
            // The first frame is up with its component along the first tangent removed; when up is
            // parallel to that tangent, a cross product with X replaces it.
            Vector3 frame = up - tangents[0] * Vector3.Dot(up, tangents[0]);
            if (frame.LengthSquared() < 1e-8f)
                frame = Vector3.Cross(tangents[0], Vector3.UnitX);

            for (int k = 0; k < count; k++)
            {
                // Each frame is the previous one re-projected onto the current tangent's plane,
                // which carries the orientation along the path with little twist. This relies on
                // walking the points in path order.
                frame = Vector3.Normalize(frame - tangents[k] * Vector3.Dot(frame, tangents[k]));
                normals[k] = frame;
                binormals[k] = Vector3.Cross(tangents[k], frame);
            }

            // A closed path also joins its last point to the first, giving count segments instead
            // of count - 1.
            int segments = closed ? count : count - 1;
            for (int k = 0; k < segments; k++)
            {
                int nextIndex = (k + 1) % count;
                for (int s = 0; s < sides; s++)
                {
                    float a0 = 2f * MathF.PI * s / sides;
                    float a1 = 2f * MathF.PI * (s + 1) / sides;
                    Vector3 n0 = normals[k] * MathF.Cos(a0) + binormals[k] * MathF.Sin(a0);
                    Vector3 n1 = normals[k] * MathF.Cos(a1) + binormals[k] * MathF.Sin(a1);
                    Vector3 n2 = normals[nextIndex] * MathF.Cos(a1) + binormals[nextIndex] * MathF.Sin(a1);
                    Vector3 n3 = normals[nextIndex] * MathF.Cos(a0) + binormals[nextIndex] * MathF.Sin(a0);
                    Vector3[] quad = new[]
                    {
                        path[k] + n0 * radius, path[k] + n1 * radius,
                        path[nextIndex] + n2 * radius, path[nextIndex] + n3 * radius,
                    };
                    faces.Add(new Face(quad,
                        Vector3.Normalize(n0 + n1 + n2 + n3),
                        color, new[] { n0, n1, n2, n3 }));
                }
            }

            // An open tube is capped only at its last point, facing along the final tangent.
            if (!closed)
            {
                Vector3[] cap = new Vector3[sides];
                for (int s = 0; s < sides; s++)
                {
                    float angle = 2f * MathF.PI * s / sides;
                    cap[s] = path[count - 1]
                        + (normals[count - 1] * MathF.Cos(angle) + binormals[count - 1] * MathF.Sin(angle)) * radius;
                }
                faces.Add(new Face(cap, tangents[count - 1], color, null));
            }
        }

        private static float SmoothStep(float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            // Clamped cubic ease: 0 below 0, 1 above 1, 0.5 at 0.5, with zero slope at both ends.
            return t * t * (3f - 2f * t);
        }

        private static Face TransformFace(in Face face, Quaternion rotation, Vector3 offset)
        {
            // Vertices and normals are rotated but only vertices are offset; the new Face
            // recomputes Center.
            Vector3[] vertices = new Vector3[face.Vertices.Length];
            for (int k = 0; k < vertices.Length; k++)
                vertices[k] = Vector3.Transform(face.Vertices[k], rotation) + offset;
            Vector3[]? normals = null;
            if (face.VertexNormals != null)
            {
                normals = new Vector3[face.VertexNormals.Length];
                for (int k = 0; k < normals.Length; k++)
                    normals[k] = Vector3.Transform(face.VertexNormals[k], rotation);
            }
            return new Face(vertices, Vector3.Transform(face.Normal, rotation), face.Color, normals);
        }

        private static void AddEllipsoid(List<Face> faces, Vector3 center, float radius,
                                         float stretch, int stacks, int slices,
                                         Vector3 color)
        {
            // Quads run from theta 0 at the top pole to π, so 6 stacks and 10 slices give the bulb
            // 60 faces.
            for (int k = 0; k < stacks; k++)
            {
                float theta0 = MathF.PI * k / stacks;
                float theta1 = MathF.PI * (k + 1) / stacks;
                for (int s = 0; s < slices; s++)
                {
                    float phi0 = 2f * MathF.PI * s / slices;
                    float phi1 = 2f * MathF.PI * (s + 1) / slices;
                    Vector3[] quad = new[]
                    {
                        EllipsoidPoint(center, radius, stretch, theta0, phi0),
                        EllipsoidPoint(center, radius, stretch, theta0, phi1),
                        EllipsoidPoint(center, radius, stretch, theta1, phi1),
                        EllipsoidPoint(center, radius, stretch, theta1, phi0),
                    };
                    Vector3[] normals = new[]
                    {
                        EllipsoidNormal(stretch, theta0, phi0), EllipsoidNormal(stretch, theta0, phi1),
                        EllipsoidNormal(stretch, theta1, phi1), EllipsoidNormal(stretch, theta1, phi0),
                    };
                    Vector3 normal = Vector3.Normalize(normals[0] + normals[1] + normals[2] + normals[3]);
                    faces.Add(new Face(quad, normal, color, normals));
                }
            }
        }

        private static Vector3 EllipsoidPoint(Vector3 center, float radius,
                                              float stretch, float theta, float phi)
        {
            return center + new Vector3(
                MathF.Sin(theta) * MathF.Cos(phi) * radius,
                MathF.Sin(theta) * MathF.Sin(phi) * radius,
                MathF.Cos(theta) * radius * stretch);
        }

        private static Vector3 EllipsoidNormal(float stretch, float theta, float phi)
        {
            // For x² + y² + (z / stretch)² = radius², the gradient's Z part becomes cos(theta) /
            // stretch once the common radius factor cancels, so the result does not depend on
            // center or radius.
            return Vector3.Normalize(new Vector3(
                MathF.Sin(theta) * MathF.Cos(phi),
                MathF.Sin(theta) * MathF.Sin(phi),
                MathF.Cos(theta) / stretch));
        }

        private static float Hash(int a, int b)
        {
            // Deterministic value in [0, 1), the fractional part of a scaled sine, so the spiral
            // colors come out the same on every build.
            float v = MathF.Sin(a * 12.9898f + b * 78.233f) * 43758.547f;
            return v - MathF.Floor(v);
        }

        private static float DistanceFade(float distance)
        {
            // Full opacity up to 72, then linear down to 0 at 120, matching MaxDistance.
            if (distance <= 72f)
                return 1f;
            if (distance >= MaxDistance)
                return 0f;
            return 1f - (distance - 72f) / (MaxDistance - 72f);
        }

        private void EnsureVertexCapacity(int required)
        {
            // Grows to at least double the size, keeping the existing contents, so repeated small
            // appends trigger few copies.
            if (Vertices.Length < required)
                Array.Resize(ref Vertices, Math.Max(required, Vertices.Length * 2));
        }

        private void EnsureIndexCapacity(int required)
        {
            if (Indices.Length < required)
                Array.Resize(ref Indices, Math.Max(required, Indices.Length * 2));
        }
    }
}
