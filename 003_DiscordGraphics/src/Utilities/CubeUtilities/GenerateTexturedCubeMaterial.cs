/*
 * Creates a material for the textured cube shader and binds six textures to per-face properties in
 * the fixed order top, bottom, left, right, front, back. The parameterless overload supplies
 * solid-colour placeholder textures.
 */
using System;
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class GenerateTexturedCubeMaterial
    {
        public static Material Perform()
        {
            return Perform(DefaultTextures());
        }

        public static Material Perform(Texture2D[] texture_list)
        {
            // A null list throws NullReferenceException at this check. Null entries are not
            // checked and are passed on as they are.
            if (texture_list.Length != 6)
            {
                throw new ArgumentException("texture cube material generator expects 6 textures");
            }

            var material = new Material(CubeShader.Textured);

            // Slots 0–5 must stay in the order that GenerateTexturedCubeEntity uses when it copies
            // the textures onto TexturedCube.
            material.SetTexture("_Top",    texture_list[0]);
            material.SetTexture("_Bottom", texture_list[1]);
            material.SetTexture("_Left",   texture_list[2]);
            material.SetTexture("_Right",  texture_list[3]);
            material.SetTexture("_Front",  texture_list[4]);
            material.SetTexture("_Back",   texture_list[5]);

            return material;
        }

        /// <summary>
        /// Each call creates six new textures: white top, black bottom, green left, yellow right,
        /// blue front, red back.
        /// </summary>
        public static Texture2D[] DefaultTextures()
        {
            return new Texture2D[]
            {
                GenerateTexture(Color.white),
                GenerateTexture(Color.black),
                GenerateTexture(Color.green),
                GenerateTexture(Color.yellow),
                GenerateTexture(Color.blue),
                GenerateTexture(Color.red)
            };
        }

        /// <summary>
        /// Makes a 2x2 texture with all four pixels set to the colour. Apply uploads those pixels
        /// to the GPU; without it, the SetPixels changes would not be used for rendering.
        /// </summary>
        private static Texture2D GenerateTexture(Color color)
        {
            var colors = new Color[4] { color, color, color, color };
            var texture_2D = new Texture2D(2,2);

            texture_2D.SetPixels(colors);
            texture_2D.Apply();

            return texture_2D;
        }
    }
}
