/*
 * Produces six identical normals, one per hexagon vertex, perpendicular to the chosen plane and
 * multiplied by a sign. The RotationType overload turns Clockwise into 1 and every other rotation
 * into -1 before the plane switch, so normals and winding flip together.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.HexagonUtilities
{
	public static class GenerateHexagonNormalList
	{
		public static Vector3[] Perform(PlaneType plane, RotationType rotation)
		{
			int flip = rotation == RotationType.Clockwise ? 1 : -1;
			return Perform(plane, flip);
		}

		public static Vector3[] Perform(PlaneType plane, int flip)
		{
			switch (plane)
			{
				case PlaneType.XY: return XY(flip);
				case PlaneType.XZ: return XZ(flip);
				case PlaneType.ZY: return ZY(flip);
				default: throw new System.NotImplementedException("unknown plane requested for hexagon normals");
			}
		}

		#region Planes

		/// <summary>
		/// ZY hexagons have zero x before the offset, so their normals lie along the X axis: +X
		/// when flip is 1 and -X when flip is -1.
		/// </summary>
		public static Vector3[] ZY(int flip)
		{
			return new Vector3[]
			{
				new Vector3(1f, 0f, 0f) * flip,
				new Vector3(1f, 0f, 0f) * flip,
				new Vector3(1f, 0f, 0f) * flip,
				new Vector3(1f, 0f, 0f) * flip,
				new Vector3(1f, 0f, 0f) * flip,
				new Vector3(1f, 0f, 0f) * flip
			};
		}

		public static Vector3[] XZ(int flip)
		{
			return new Vector3[]
			{
				new Vector3(0f, 1f, 0f) * flip,
				new Vector3(0f, 1f, 0f) * flip,
				new Vector3(0f, 1f, 0f) * flip,
				new Vector3(0f, 1f, 0f) * flip,
				new Vector3(0f, 1f, 0f) * flip,
				new Vector3(0f, 1f, 0f) * flip
			};
		}

		/// <summary>
		/// XY uses -Z as its base direction, while XZ and ZY use positive axes, so a Clockwise XY
		/// hexagon has normals facing -Z.
		/// </summary>
		public static Vector3[] XY(int flip)
		{
			return new Vector3[]
			{
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip
			};
		}

		#endregion
	}
}
