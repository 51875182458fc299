/*
 * Creates a game object named "Cube-Mesh" whose hidden MeshFilter holds geometry from
 * GenerateCubeMesh, and adds a CubeMesh component given the same size and offset so the
 * component's values describe the mesh it sits beside.
 */
using UnityEngine;
using Discord.Graphics.Utilities.CubeUtilities;
using Discord.Graphics.Components.MeshComponents;
using Discord.Runtime.Utilities.EntityUtilities;
using Discord.Runtime.Extensions.EntityExtensions;

namespace Discord.Graphics.Utilities.EntityUtilities
{
	public static class GenerateCubeMeshEntity
	{
		public static CubeMesh Perform(Vector3 size, Vector3 offset)
		{
			GameObject entity = GenerateEntity.Perform("Cube-Mesh");
			MeshFilter filter = entity.AddHiddenComponent<MeshFilter>();
			filter.sharedMesh = GenerateCubeMesh.Perform(size, offset);

			CubeMesh mesh = entity.AddComponent<CubeMesh>();
			mesh.Size = size;
			mesh.Offset = offset;

			return mesh;
		}
	}
}
