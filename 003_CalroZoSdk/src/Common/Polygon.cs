/*
 * Wraps a vertex list; copies of the struct share the same List instance.
 */
using System.Collections.Generic;
using System.Numerics;


namespace CalroZo.Sdk.Common
{
	public struct Polygon
	{
		public List<Vector3> Vertices { readonly get; private set; }

		public Polygon(List<Vector3> vertices)
		{
			Vertices = vertices;
		}
	}
}
