/*
 * Computes the six corners of a regular hexagon centred on offset, lying in the XY, XZ or ZY
 * plane. size is the distance from the centre to each corner, so neighbouring corners are also
 * size apart. The corners run around the outline in the order the index, normal and UV lists
 * expect. The coordinate off the plane comes only from offset.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.HexagonUtilities
{
	public static class GenerateHexagonVertexList
	{
		public static Vector3[] Perform(PlaneType plane, float size, Vector3 offset)
		{
			switch (plane)
			{
				case PlaneType.XY: return XY(size, offset);
				case PlaneType.XZ: return XZ(size, offset);
				case PlaneType.ZY: return ZY(size, offset);
				default: throw new System.NotImplementedException("unknown plane requested for hexagon vertices");
			}
		}

		#region Planes

		/// <summary>
		/// ZY puts the pointed corners on the Z axis at ±size and the flat edges at ±s on Y.
		/// </summary>
		public static Vector3[] ZY(float size, Vector3 offset)
		{
			float half_size = size * 0.5f;
			// s is √3/2 of size. With size 2, half_size is 1 and s ≈ 1.732, so the corner (1,
			// 1.732) lies 2 from the centre, the same distance as (2, 0).
			float s = Mathf.Sqrt(3f) * half_size;

			return new Vector3[]
			{
				new Vector3(0f, -s, -half_size) + offset,
				new Vector3(0f, 0f, -size) + offset,
				new Vector3(0f,  s, -half_size) + offset,
				new Vector3(0f,  s, half_size) + offset,
				new Vector3(0f, 0f, size) + offset,
				new Vector3(0f, -s, half_size) + offset
			};
		}

		public static Vector3[] XZ(float size, Vector3 offset)
		{
			float half_size = size * 0.5f;
			float s = Mathf.Sqrt(3f) * half_size;

			return new Vector3[]
			{
				new Vector3(-half_size, 0f, -s) + offset,
				new Vector3(-size, 0f, 0f) + offset,
				new Vector3(-half_size, 0f,  s) + offset,
				new Vector3(half_size, 0f,  s) + offset,
				new Vector3(size, 0f, 0f) + offset,
				new Vector3(half_size, 0f, -s) + offset
			};
		}

		public static Vector3[] XY(float size, Vector3 offset)
		{
			float half_size = size * 0.5f;
			float s = Mathf.Sqrt(3f) * half_size;

			return new Vector3[]
			{
				new Vector3(-half_size, -s, 0f) + offset,
				new Vector3(-size, 0f, 0f) + offset,
				new Vector3(-half_size,  s, 0f) + offset,
				new Vector3(half_size,  s, 0f) + offset,
				new Vector3(size, 0f, 0f) + offset,
				new Vector3(half_size, -s, 0f) + offset
			};
		}

		#endregion
	}
}
