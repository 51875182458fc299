/*
 * Returns 24 cube vertex positions, four per face, centred on offset with extents of half the size
 * on each axis. Faces do not share vertices, so each face can carry its own normal and UV.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateCubeVertexList
    {
        public static Vector3[] Perform(Vector3 size, Vector3 offset)
        {
            // Example: size (2,4,6) gives half (1,2,3), so x spans offset.x-1 to offset.x+1. A
            // negative component mirrors the corners, which reverses the triangle winding.
            var half = size * 0.5f;

            // The order within each face is what the index fan (0,1,2),(0,2,3) and the UV list
            // rely on. Seen from -Z, the front face runs bottom-left, top-left, top-right,
            // bottom-right. That is clockwise, the winding Unity treats as front-facing.
            return new Vector3[24]
            {
                //Front
                new Vector3(-half.x, -half.y, -half.z) + offset,
                new Vector3(-half.x,  half.y, -half.z) + offset,
                new Vector3( half.x,  half.y, -half.z) + offset,
                new Vector3( half.x, -half.y, -half.z) + offset,

                //Back
                new Vector3( half.x, -half.y,  half.z) + offset,
                new Vector3( half.x,  half.y,  half.z) + offset,
                new Vector3(-half.x,  half.y,  half.z) + offset,
                new Vector3(-half.x, -half.y,  half.z) + offset,
                
                //Top
                new Vector3(-half.x,  half.y, -half.z) + offset, 
                new Vector3(-half.x,  half.y,  half.z) + offset, 
                new Vector3( half.x,  half.y,  half.z) + offset, 
                new Vector3( half.x,  half.y, -half.z) + offset,
                
                //Bottom
                new Vector3( half.x, -half.y, -half.z) + offset,
                new Vector3( half.x, -half.y,  half.z) + offset,
                new Vector3(-half.x, -half.y,  half.z) + offset,
                new Vector3(-half.x, -half.y, -half.z) + offset,
                
                //Left
                new Vector3(-half.x, -half.y,  half.z) + offset,
                new Vector3(-half.x,  half.y,  half.z) + offset,
                new Vector3(-half.x,  half.y, -half.z) + offset,
                new Vector3(-half.x, -half.y, -half.z) + offset,
                
                //Right
                new Vector3( half.x, -half.y, -half.z) + offset,
                new Vector3( half.x,  half.y, -half.z) + offset,
                new Vector3( half.x,  half.y,  half.z) + offset,
                new Vector3( half.x, -half.y,  half.z) + offset
            };
        }
    }
}
