/*
 * Places the four corners of an axis-aligned rectangle centred on offset in the XY, XZ or ZY
 * plane. size holds the full side lengths and is halved, so the rectangle spans offset ± size/2.
 * Only the two components of the plane are read; the third coordinate comes from offset alone. The
 * corners go minimum, along the second axis, maximum, then along the first axis, which is the
 * order the index and UV lists expect.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.QuadUtilities
{
	public static class GenerateQuadVertexList
	{
		public static Vector3[] Perform(PlaneType plane, Vector3 size, Vector3 offset)
		{
			switch (plane)
			{
				case PlaneType.XY: return XY(size, offset);
				case PlaneType.XZ: return XZ(size, offset);
				case PlaneType.ZY: return ZY(size, offset);
				default: throw new System.NotImplementedException("unknown plane requested for quad vertices");
			}
		}

		#region Planes

		public static Vector3[] ZY(Vector3 size, Vector3 offset)
		{
			Vector3 half_size = size * 0.5f;

			return new Vector3[]
			{
				new Vector3(0f, -half_size.y, -half_size.z) + offset,
				new Vector3(0f,  half_size.y, -half_size.z) + offset,
				new Vector3(0f,  half_size.y,  half_size.z) + offset,
				new Vector3(0f, -half_size.y,  half_size.z) + offset
			};
		}

		public static Vector3[] XZ(Vector3 size, Vector3 offset)
		{
			Vector3 half_size = size * 0.5f;

			return new Vector3[]
			{
				new Vector3(-half_size.x, 0f, -half_size.z) + offset,
				new Vector3(-half_size.x, 0f,  half_size.z) + offset,
				new Vector3( half_size.x, 0f,  half_size.z) + offset,
				new Vector3( half_size.x, 0f, -half_size.z) + offset
			};
		}

		public static Vector3[] XY(Vector3 size, Vector3 offset)
		{
			// For example, size (2, 4, 0) with a zero offset gives corners (-1,-2), (-1,2), (1,2)
			// and (1,-2).
			Vector3 half_size = size * 0.5f;

			return new Vector3[]
			{
				new Vector3(-half_size.x, -half_size.y, 0f) + offset,
				new Vector3(-half_size.x,  half_size.y, 0f) + offset,
				new Vector3( half_size.x,  half_size.y, 0f) + offset,
				new Vector3( half_size.x, -half_size.y, 0f) + offset
			};
		}

		#endregion
	}
}
