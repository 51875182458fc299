/*
 * Assembles a Unity Mesh for a flat rectangle from the vertex, index, normal and UV generators.
 * The plane picks the two axes the quad spans, and the rotation picks the triangle winding.
 * Normals take their sign from the rotation or from an explicit value. UVs always use the Normal
 * layout, and bounds are recalculated after the vertices are set. The nested Clockwise and
 * AntiClockwise classes are shortcuts that fix the plane and rotation.
 */
using UnityEngine;
using Discord.Graphics.Data;
using Discord.Graphics.Components.MeshComponents;

namespace Discord.Graphics.Utilities.QuadUtilities
{
	public static class GenerateQuadMesh
	{
		#region Perform

		/// <summary>
		/// Goes through the explicit-normal overload, so the component's Normal value, not its
		/// Rotation, decides which way the normals face.
		/// </summary>
		public static Mesh Perform(QuadMesh quad_mesh)
		{
			return Perform(quad_mesh.Plane, quad_mesh.Rotation, quad_mesh.Normal, quad_mesh.Size, quad_mesh.Offset);
		}

		/// <summary>
		/// size is a Vector3, but only the two components of the chosen plane are read; an XY quad
		/// ignores size.z.
		/// </summary>
		public static Mesh Perform(PlaneType plane, RotationType rotation, Vector3 size, Vector3 offset)
		{
			Mesh mesh = new Mesh();
			mesh.name = "quad_mesh";
			mesh.vertices = GenerateQuadVertexList.Perform(plane, size, offset);
			mesh.triangles = GenerateQuadIndexList.Perform(rotation);
			// Clockwise gives normals a sign of +1 and any other rotation gives -1, so the normals
			// follow the winding.
			mesh.normals = GenerateQuadNormalList.Perform(plane, rotation);
			mesh.uv = GenerateQuadUVList.Normal();
			mesh.RecalculateBounds();

			return mesh;
		}

		public static Mesh Perform(PlaneType plane, RotationType rotation, int normal, Vector3 size, Vector3 offset)
		{
			Mesh mesh = new Mesh();
			mesh.name = "quad_mesh";
			mesh.vertices = GenerateQuadVertexList.Perform(plane, size, offset);
			mesh.triangles = GenerateQuadIndexList.Perform(rotation);
			// normal multiplies every normal vector directly, so the facing can be set apart from
			// the triangle winding.
			mesh.normals = GenerateQuadNormalList.Perform(plane, normal);
			mesh.uv = GenerateQuadUVList.Normal();
			mesh.RecalculateBounds();

			return mesh;
		}

		#endregion

		#region Clockwise

		public static class Clockwise
		{
			public static Mesh XY(Vector3 size, Vector3 offset)
			{
				return Perform(PlaneType.XY, RotationType.Clockwise, size, offset);
			}

			public static Mesh XZ(Vector3 size, Vector3 offset)
			{
				return Perform(PlaneType.XZ, RotationType.Clockwise, size, offset);
			}

			public static Mesh ZY(Vector3 size, Vector3 offset)
			{
				return Perform(PlaneType.ZY, RotationType.Clockwise, size, offset);
			}
		}

		#endregion

		#region Anti Clockwise

		public static class AntiClockwise
		{
			public static Mesh XY(Vector3 size, Vector3 offset)
			{
				return Perform(PlaneType.XY, RotationType.AntiClockwise, size, offset);
			}

			public static Mesh XZ(Vector3 size, Vector3 offset)
			{
				return Perform(PlaneType.XZ, RotationType.AntiClockwise, size, offset);
			}

			public static Mesh ZY(Vector3 size, Vector3 offset)
			{
				return Perform(PlaneType.ZY, RotationType.AntiClockwise, size, offset);
			}
		}

		#endregion
	}
}
