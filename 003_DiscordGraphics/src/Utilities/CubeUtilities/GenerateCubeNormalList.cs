/*
 * Returns per-vertex normals for the 24-vertex cube: one outward axis direction, repeated for each
 * face's four vertices.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateCubeNormalList
    {
        public static Vector3[] Perform()
        {
            // Entries follow the vertex list's face order: front -Z, back +Z, top +Y, bottom -Y,
            // left -X, right +X. Each face has its own vertex copies, so every face keeps a flat
            // normal and the edges stay hard.
            return new Vector3[24]
            {
                new Vector3( 0f, 0f,-1f), new Vector3( 0f, 0f,-1f), new Vector3( 0f, 0f,-1f), new Vector3( 0f, 0f,-1f),
                new Vector3( 0f, 0f, 1f), new Vector3( 0f, 0f, 1f), new Vector3( 0f, 0f, 1f), new Vector3( 0f, 0f, 1f),
                new Vector3( 0f, 1f, 0f), new Vector3( 0f, 1f, 0f), new Vector3( 0f, 1f, 0f), new Vector3( 0f, 1f, 0f),
                new Vector3( 0f,-1f, 0f), new Vector3( 0f,-1f, 0f), new Vector3( 0f,-1f, 0f), new Vector3( 0f,-1f, 0f),
                new Vector3(-1f, 0f, 0f), new Vector3(-1f, 0f, 0f), new Vector3(-1f, 0f, 0f), new Vector3(-1f, 0f, 0f),
                new Vector3( 1f, 0f, 0f), new Vector3( 1f, 0f, 0f), new Vector3( 1f, 0f, 0f), new Vector3( 1f, 0f, 0f)
            };
        }
    }
}
