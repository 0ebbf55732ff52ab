/*
 * Parses a cell mesh in this order: id, an optional physics mesh, a run of planes each preceded by
 * a 4-byte marker, portal polygons, physics polygons, vertices, a property collection and an
 * optional render mesh. The plane run has no count and relies on its markers to know where it
 * ends, so every later read depends on it stopping at the right place.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;
using System.Numerics;

namespace CalroZo.Sdk.Common;

public class CellMesh
{
	public uint Id { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public PhysicsMesh PhysicsMesh { get; private set; }

	public List<System.Numerics.Plane> Planes { get; private set; } = new List<System.Numerics.Plane>();

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public List<Polygon> PortalPolygons { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public List<Polygon> PhysicsPolygons { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public List<Vector3> Vertices { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public IPropertyCollection Properties { get; private set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public RenderMesh RenderMesh { get; private set; }

	private const uint CELLMESH_CLOSER = 0x4C454146;//FAEL
	private const uint SG_CM_CLOSER = 0x4250464C;//LFPB
	private const uint CM_CLOSER = 0x42502D2D; //--PB

	public CellMesh(BinaryReader reader, IPropertyMaster propertyMaster)
	{
		Id = reader.ReadUInt32();
		bool physicsMeshExists = reader.ReadBoolean();
		if (physicsMeshExists)
		{
			this.PhysicsMesh = new PhysicsMesh(null, reader, false);

			// One extra byte is read only when the physics mesh has a Mopp; a value of 1 is
			// consumed, and any other value is pushed back so the plane loop reads it as part of
			// its first marker.
			if (this.PhysicsMesh.Mopp != null && reader.ReadByte() != 1)
			{
				reader.BaseStream.Position -= 1;
			}

		}


		// Each pass reads a marker and then its plane; either terminator ends the loop after its
		// plane is added, the continuation marker loops again, and any other value throws
		// InvalidDataException.
		uint closer = 0;
		while (true)
		{
			closer = reader.ReadUInt32();
			Planes.Add(reader.ReadPlane());

			if (closer == CELLMESH_CLOSER || closer == SG_CM_CLOSER)
				break;

			if (closer != CM_CLOSER)
				throw new InvalidDataException($"Unexpected closer {closer:X} at {reader.BaseStream.Position - 20:X}");
		}


		uint portalPolyCount = reader.ReadUInt32();
		while (portalPolyCount-- > 0)
		{
			// PortalPolygons stays null when the count is zero, so JSON leaves it out.
			if (this.PortalPolygons == null)
			{
				this.PortalPolygons = new();
			}

			// One byte precedes each portal polygon and is consumed here to keep the stream
			// aligned.
			byte something = reader.ReadByte();
			this.PortalPolygons.Add(reader.ReadPolygon());
		}

		this.PhysicsPolygons = reader.ReadList(reader.ReadPolygon);
			this.Vertices = reader.ReadList(reader.ReadVector, true);
			// Needs the concrete PropertyMaster; with another IPropertyMaster the cast yields null
			// and the call throws NullReferenceException.
			Properties = (propertyMaster as PropertyMaster).LoadProperties(reader);

			bool nextThingPresent = reader.ReadBoolean();
			if (nextThingPresent)
			{
				RenderMesh = new RenderMesh(reader);
			}
	}
}
