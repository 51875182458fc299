/*
 * Returns a new 36-entry triangle index array for the 24-vertex cube. Face f uses vertices 4f to
 * 4f+3, split into the triangles (0,1,2) and (0,2,3).
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateCubeIndexList
    {
        public static int[] Perform()
        {
            return new int[36]
            {
                0,1,2,0,2,3,
                4,5,6,4,6,7,
                8,9,10,8,10,11,
                12,13,14,12,14,15,
                16,17,18,16,18,19,
                20,21,22,20,22,23
            };
        }
    }
}
