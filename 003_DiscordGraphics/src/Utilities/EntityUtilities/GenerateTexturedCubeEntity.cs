/*
 * Builds a textured cube from a cube mesh entity named Textured-Cube, a hidden MeshRenderer whose
 * material holds six placeholder textures, and a TexturedCube component that points at those same
 * textures.
 */
using UnityEngine;
using Discord.Graphics.Components.MaterialComponents;
using Discord.Graphics.Components.MeshComponents;
using Discord.Runtime.Extensions.ComponentExtensions;
using Discord.Graphics.Utilities.CubeUtilities;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    public static class GenerateTexturedCubeEntity
    {
        public static TexturedCube Perform(Vector3 size, Vector3 offset)
        {
            var entity_cube_mesh = GenerateCubeMeshEntity
                .Perform(size, offset)
                .SetName("Textured-Cube");

            // A single array feeds both the material and the component, so both reference the same
            // six Texture2D objects. Calling DefaultTextures a second time would create a separate
            // set.
            var textures = GenerateTexturedCubeMaterial.DefaultTextures();

            // Shadow settings are left at the MeshRenderer defaults.
            entity_cube_mesh
                .AddHiddenComponent<MeshRenderer>()
                .sharedMaterial = GenerateTexturedCubeMaterial.Perform(textures);

            var entity_textured = entity_cube_mesh.AddComponent<TexturedCube>();

            // The indices follow the material's slot order: 0 top, 1 bottom, 2 left, 3 right, 4
            // front, 5 back.
            entity_textured.Top = textures[0];
            entity_textured.Bottom = textures[1];
            entity_textured.Left = textures[2];
            entity_textured.Right = textures[3];
            entity_textured.Front = textures[4];
            entity_textured.Back = textures[5];

            return entity_textured;
        }
    }
}
