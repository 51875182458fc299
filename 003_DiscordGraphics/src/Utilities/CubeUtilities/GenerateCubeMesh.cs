/*
 * Builds a new cube Mesh from the vertex, index, normal and UV generators. All four generators
 * share one layout of 24 vertices, with four per face in the same face order.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateCubeMesh
    {
        public static Mesh Perform(Vector3 size, Vector3 offset)
        {
            var mesh = new Mesh();
            mesh.name = "cube_mesh";

            // Vertices are assigned before triangles so that every index from 0 to 23 refers to an
            // existing vertex.
            mesh.vertices = GenerateCubeVertexList.Perform(size, offset);
            mesh.triangles = GenerateCubeIndexList.Perform();
            mesh.normals = GenerateCubeNormalList.Perform();
            mesh.uv = GenerateCubeUVList.Perform();

            // Bounds are computed from the final vertices, so they include the offset.
            mesh.RecalculateBounds();

            return mesh;
        }
    }
}
