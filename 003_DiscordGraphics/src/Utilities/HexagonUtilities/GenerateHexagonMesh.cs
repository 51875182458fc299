/*
 * Assembles a Unity Mesh for a flat hexagon from the vertex, index, normal and UV generators. The
 * plane picks the axes the hexagon lies in, and the rotation picks the triangle winding. Normals
 * take their sign either from the rotation or from an explicit value. UVs always use the Normal
 * layout, and bounds are recalculated once the vertices are set. The nested Clockwise and
 * AntiClockwise classes are shortcuts that fix the plane and rotation.
 */
using UnityEngine;
using Discord.Graphics.Data;
using Discord.Graphics.Components.MeshComponents;

namespace Discord.Graphics.Utilities.HexagonUtilities
{
	public static class GenerateHexagonMesh
	{
		#region Perform

		/// <summary>
		/// Goes through the explicit-normal overload, so the normal direction comes from the
		/// component's Normal value and not from its Rotation.
		/// </summary>
		public static Mesh Perform(HexagonMesh hexagon_mesh)
		{
			return Perform(hexagon_mesh.Plane, hexagon_mesh.Rotation, hexagon_mesh.Normal, hexagon_mesh.Size, hexagon_mesh.Offset);
		}

		/// <summary>
		/// The normal sign follows the rotation: Clockwise gives +1 and any other rotation gives
		/// -1, so the normals turn with the winding.
		/// </summary>
		public static Mesh Perform(PlaneType plane, RotationType rotation, float size, Vector3 offset)
		{
			Mesh mesh = new Mesh();
			mesh.name = "hexagon_mesh";
			mesh.vertices = GenerateHexagonVertexList.Perform(plane, size, offset);
			mesh.triangles = GenerateHexagonIndexList.Perform(rotation);
			mesh.normals = GenerateHexagonNormalList.Perform(plane, rotation);
			mesh.uv = GenerateHexagonUVList.Normal();
			mesh.RecalculateBounds();

			return mesh;
		}

		/// <summary>
		/// normal is passed straight through as the multiplier on every normal vector, so 1 keeps
		/// the plane's base direction and -1 reverses it, independent of the winding.
		/// </summary>
		public static Mesh Perform(PlaneType plane, RotationType rotation, int normal, float size, Vector3 offset)
		{
			Mesh mesh = new Mesh();
			mesh.name = "hexagon_mesh";
			mesh.vertices = GenerateHexagonVertexList.Perform(plane, size, offset);
			mesh.triangles = GenerateHexagonIndexList.Perform(rotation);
			mesh.normals = GenerateHexagonNormalList.Perform(plane, normal);
			mesh.uv = GenerateHexagonUVList.Normal();
			mesh.RecalculateBounds();

			return mesh;
		}

		#endregion

		#region Clockwise

		public static class Clockwise
		{
			public static Mesh XY(float size, Vector3 offset)
			{
				return Perform(PlaneType.XY, RotationType.Clockwise, size, offset);
			}

			public static Mesh XZ(float size, Vector3 offset)
			{
				return Perform(PlaneType.XZ, RotationType.Clockwise, size, offset);
			}

			public static Mesh ZY(float size, Vector3 offset)
			{
				return Perform(PlaneType.ZY, RotationType.Clockwise, size, offset);
			}
		}

		#endregion

		#region Anti Clockwise

		public static class AntiClockwise
		{
			public static Mesh XY(float size, Vector3 offset)
			{
				return Perform(PlaneType.XY, RotationType.AntiClockwise, size, offset);
			}

			public static Mesh XZ(float size, Vector3 offset)
			{
				return Perform(PlaneType.XZ, RotationType.AntiClockwise, size, offset);
			}

			public static Mesh ZY(float size, Vector3 offset)
			{
				return Perform(PlaneType.ZY, RotationType.AntiClockwise, size, offset);
			}
		}

		#endregion
	}
}
