/*
 * Returns per-vertex UVs that stretch the whole 0–1 texture across each face's four vertices, in
 * the vertex list's face order.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateCubeUVList
    {
        public static Vector2[] Perform()
        {
            // On the front face, u follows x and v follows y. The bottom face maps each corner
            // (u,v) to (1-u,1-v), which turns its image by 180 degrees.
            return new Vector2[24]
            {
                //Front
                new Vector2(0f,0f), new Vector2(0f,1f), new Vector2(1f,1f), new Vector2(1f,0f), //CW

                //Back
                new Vector2(0f,0f), new Vector2(0f,1f), new Vector2(1f,1f), new Vector2(1f,0f), //CW
                
                //Top
                new Vector2(0f,0f), new Vector2(0f,1f), new Vector2(1f,1f), new Vector2(1f,0f), //CW
                
                //Bottom
                new Vector2(1f,1f), new Vector2(1f,0f), new Vector2(0f,0f), new Vector2(0f,1f), //XY Flipped

                //Left
                new Vector2(0f,0f), new Vector2(0f,1f), new Vector2(1f,1f), new Vector2(1f,0f), //CW
                
                //Right
                new Vector2(0f,0f), new Vector2(0f,1f), new Vector2(1f,1f), new Vector2(1f,0f)  //CW
            };
        }
    }
}
