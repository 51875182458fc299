/*
 * Produces four identical normals, one per quad corner, perpendicular to the chosen plane and
 * multiplied by a sign. The RotationType overload maps Clockwise to 1 and every other rotation to
 * -1 before the plane switch.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.QuadUtilities
{
	public static class GenerateQuadNormalList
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
				default: throw new System.NotImplementedException("unknown plane requested for quad normals");
			}
		}

		#region Planes

		public static Vector3[] ZY(int flip)
		{
			return new Vector3[]
			{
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
				new Vector3(0f, 1f, 0f) * flip
			};
		}

		/// <summary>
		/// XY uses -Z as its base direction, unlike the +X and +Y of ZY and XZ, so a Clockwise XY
		/// quad has normals facing -Z.
		/// </summary>
		public static Vector3[] XY(int flip)
		{
			return new Vector3[]
			{
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip,
				new Vector3(0f, 0f, -1f) * flip
			};
		}

		#endregion
	}
}
