/*
 * Creates a material for the tinted cube shader with white tint and fill and a black outline of
 * width 0.01. GenerateTintedCubeEntity copies these same defaults onto TintedCube.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateTintedCubeMaterial
    {
        public static Material Perform()
        {
            var material = new Material(CubeShader.Tinted);

            material.SetColor("_Tint", Color.white);
            material.SetColor("_Fill", Color.white);
            material.SetColor("_OutlineColor", Color.black);
            material.SetFloat("_OutlineSize", 0.01f);

            return material;
        }
    }
}
